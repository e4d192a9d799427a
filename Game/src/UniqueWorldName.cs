using UnityEngine;
using System.Linq;

public class UniqueWorldName : MonoBehaviour {

    public WorldManager worldManager;
    public UILabel label;

    /// <summary>
    /// Runs on every enable, so the suggested name reflects the current world list.
    /// </summary>
    void OnEnable()
    {
        var list = worldManager.List();
        var set = new System.Collections.Generic.HashSet<string>(list.Select(w => w.name));
        string name = "My World 1";
        int i = 2;
        // Counts up from "My World 1" until the name is unused; if 1 and 2 exist, shows "My World
        // 3".
        while (set.Contains(name))
        {
            name = "My World " + (i++);
        }

        label.text = name;
    }
}
