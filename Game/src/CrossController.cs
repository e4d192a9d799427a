/*
 * Copies press events received through OnPress into the public pressed flag.
 */
using UnityEngine;

public class CrossController : MonoBehaviour
{
	public bool pressed;
	
	private void OnPress(bool pressed) { this.pressed = pressed; }
}
