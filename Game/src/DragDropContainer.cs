using UnityEngine;

/// <summary>
/// Simple example script of how a container can be implemented.
/// </summary>

[AddComponentMenu("NGUI/Examples/Drag and Drop Container")]
public class DragDropContainer : MonoBehaviour
{ }
