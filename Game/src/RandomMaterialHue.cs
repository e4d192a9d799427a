/*
 * Picks a random bright hue at random intervals and eases the material's _Color toward it every
 * frame.
 */
using System.Collections;
using UnityEngine;

public class RandomMaterialHue : MonoBehaviour {
    public Material material;
    [MinMaxRangeAttribute(1, 100)]
    public MinMaxRange ColorChangeTime;
    public float Speed = 1f;
    Color32 randomColor = Color.white;

    void Start() {
        StartCoroutine(Loop());       
    }

    IEnumerator Loop() {
        while(true) {
            RandomHueColor();
            // Each wait is a fresh random value from the ColorChangeTime range.
            yield return new WaitForSeconds(ColorChangeTime.GetRandomValue());
        }       
    }

    void RandomHueColor() {
        // The int Range gives 0..5, one of six hue sectors. In each sector one channel is 255, one
        // is 140 and one is random in between. Example: sector 2 with mid 200 gives (140, 200,
        // 255).
        int randomChannel = UnityEngine.Random.Range(0, 6);
        byte low = 140;
        byte high = 255;
        // The float Range result is truncated to a byte, keeping mid within 140..255.
        byte mid = (byte)UnityEngine.Random.Range((float)low, (float)high);
        if(randomChannel == 0) { // Red->Magenta
            randomColor = new Color32(high, low, mid, 255);
        }
        if(randomChannel == 1) { // Magenta->Blue
            randomColor = new Color32(mid, low, high, 255);
        }
        if(randomChannel == 2) { // Blue->Cyan
            randomColor = new Color32(low, mid, high, 255);
        }
        if(randomChannel == 3) { // Cyan->Green
            randomColor = new Color32(low, high, mid, 255);
        }
        if(randomChannel == 4) { // Green->Yellow
            randomColor = new Color32(mid, high, low, 255);
        }
        if(randomChannel == 5) { // Yellow->Red
            randomColor = new Color32(high, mid, low, 255);
        }
        Debug.Log("Current selected channel = " + randomChannel);
    }

    void Update() {
        // Each frame moves a deltaTime*Speed fraction of the remaining gap. At 60 fps and Speed 1
        // that is about 1.7%, so the color approaches the target gradually.
        material.SetColor("_Color", Color.Lerp(material.GetColor("_Color"), randomColor, Time.deltaTime * Speed));       
    }
}
