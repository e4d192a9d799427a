using UnityEngine;

using Boxit;

[RequireComponent(typeof(UIRadios))]
public class ResolutionInitializer : MonoBehaviour
{
    void Awake()
    {
    }
}
