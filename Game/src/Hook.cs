/*
 * Exposes the most recently enabled hook through the static bite and forwards bites to its input
 * when one is set.
 */
using UnityEngine;

public class Hook : MonoBehaviour {

    public Transform endPoint;

    public static GameObject bite;


    [System.NonSerialized]
    public FishRodInput input;

    void OnEnable()
    {
        bite = gameObject;
    }

    public void Bite(float damage,Health from)
    {
        if (input != null)
        {
            input.Bite(damage, from);
        }
    }
}
