using UnityEngine;

/// <summary>
/// The fishing float; like the Hook it knows the rod input that threw it.
/// </summary>
public class Float : MonoBehaviour {

    [System.NonSerialized]
    public FishRodInput input;
}
