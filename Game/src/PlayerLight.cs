/*
 * Sets torch shader parameters on a list of materials from the light stats of the player's
 * equipment. Start hooks UpdateLight to the navigator's EnterBlock event, so the light is
 * recomputed whenever that event fires. UpdateLight sums the red, green and blue light stats,
 * removes items that don't apply in the current medium via DisableLight, and raises a dim result
 * to a minimum. It then writes intensity, extra distance and a normalized color to every material.
 */
using UnityEngine;

using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class PlayerLight : MonoBehaviour {
    public InvEquipment equipment;
    public TerrainNavigator motor;
    public Material[] materials;
    /// <summary>
    /// Channel totals, rewritten on each UpdateLight call before DisableLight subtracts from them.
    /// </summary>
    float red, green, blue;

    /// <summary>
    /// Fallback channels used when the summed light is below their sum, which is 1 by default.
    /// </summary>
    public float minRed = 1f / 3f;
    public float minGreen = 1f / 3f;
    public float minBlue = 1f / 3f;

    public float intensity = 1f;

    void Start () {
        motor.EnterBlock += HeadEnterBlock;
    }

    /// <summary>
    /// Subtracts the named item's Added light stats only when the item in that item's slot has it
    /// as its base item, clamping each channel at zero; stats the item lacks are skipped.
    /// </summary>
    void DisableLight(string itemName) {
        var toRemove = InvDatabase.FindByName(itemName);
        var equipped = equipment.GetItem(toRemove.slot);
        if (equipped == null) return;
        if (equipped.baseItem != toRemove) return;

        byte key = InvStat.GetKey(InvStat.Identifier.RedLight, InvStat.Modifier.Added);
        if (equipped.stats.ContainsKey(key)) {
            red -= equipped.stats[key];
        }
        if (red < 0f) red = 0f;

        key = InvStat.GetKey(InvStat.Identifier.GreenLight, InvStat.Modifier.Added);
        if (equipped.stats.ContainsKey(key)) {
            green -= equipped.stats[key];
        }
        if (green < 0f) green = 0f;

        key = InvStat.GetKey(InvStat.Identifier.BlueLight, InvStat.Modifier.Added);
        if (equipped.stats.ContainsKey(key)) {
            blue -= equipped.stats[key];
        }
        if (blue < 0f) blue = 0f;
    }

    public void UpdateLight() {
        red = equipment.ApplyStats(InvStat.Identifier.RedLight);
        green = equipment.ApplyStats(InvStat.Identifier.GreenLight);
        blue = equipment.ApplyStats(InvStat.Identifier.BlueLight);

        // In liquid the torch and candle contributions are removed; out of liquid the trident's
        // is.
        if (motor.block.IsLiquid) {
            DisableLight("Hand Torch");
            DisableLight("Candle");
        }
        else {
            DisableLight("Trident");
        }

        float total = red + green + blue;
        // If the total falls below the minimum sum, all three channels are replaced and any tint
        // is lost; e.g. 0.2, 0.2, 0.2 totals 0.6, which is under 1, so each channel becomes a
        // third.
        if (total < minRed + minGreen + minBlue) {
            red = minRed;
            green = minGreen;
            blue = minBlue;
            total = minRed + minGreen + minBlue;
        }
        float max = Mathf.Max(new float[] { red, green, blue });

        float finalIntensity = total * intensity;
        // Linear in intensity: a final intensity of 1 gives (15+33-15)/11 = 3, and each further
        // unit adds 15/11.
        float extraDistance = (finalIntensity*15f + 33f - 15f) / 11f;
        // Dividing by the largest channel scales the brightest to 1, e.g. 2, 1, 0 becomes 1, 0.5,
        // 0.
        Color color = new Color(red / max, green / max, blue / max);

        foreach (var mat in materials) {
            mat.SetFloat("_TorchIntensity", finalIntensity);
            mat.SetFloat("_TorchExtraDistance", extraDistance);
            mat.SetColor("_TorchColor", color);
        }
    }

    public void HeadEnterBlock(Block block) {
        UpdateLight();
    }
}
