using UnityEngine;

/// <summary>
/// Records the axis a pipe segment runs along. Pipe sets it right after instantiating.
/// </summary>
public class PipeOrientation : MonoBehaviour 
{
	public enum Axis 	{Y, X, Z}
	public Axis 		axis;
	
	public void SetOrientation(Axis dir)
	{
		axis = dir;
	}
}
