using UnityEngine;

/// <summary>
/// A cabin that runs along a line of pipes, one pipe block at a time, along its own x axis (the
/// placer turns it to the pipe's axis). It stops where the next pipe is missing.
/// </summary>
public class Elevator : WorldVehicle
{
	public float speed = 2f;

	private int direction;
	private bool moving;
	private Vector3 target;

	public void MoveForward()
	{
		direction = 1;
	}

	public void MoveBackward()
	{
		direction = -1;
	}

	public void Stop()
	{
		direction = 0;
	}

	protected override void OnMount()
	{
		base.OnMount();
		settings.ElevatorButtons.gameObject.SetActive(true);
		settings.ElevatorButtons.activatedElevator = this;
	}

	protected override void UnMount()
	{
		Stop();
		settings.ElevatorButtons.gameObject.SetActive(false);
		settings.ElevatorButtons.activatedElevator = null;
		base.UnMount();
	}

	void Update()
	{
		if (settings.isWindowOpen())
			return;

		if (!moving)
		{
			if (direction == 0)
				return;
			Vector3 next = transform.position + transform.right * direction;
			if (!HasPipe(next))
			{
				Stop();
				return;
			}
			target = next;
			moving = true;
		}

		// A started step is always finished, so the cabin stops lined up with a pipe.
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if (transform.position == target)
			moving = false;
	}

	private bool HasPipe(Vector3 position)
	{
		foreach (Collider col in Physics.OverlapSphere(position, 0.2f))
		{
			if (col.CompareTag("Pipe"))
				return true;
		}
		return false;
	}
}
