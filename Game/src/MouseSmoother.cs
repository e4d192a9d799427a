/*
 * Smooths raw mouse movement by taking a weighted average over a buffer of recent samples, then
 * scales it by sensitivity plus an optional speed-based acceleration. Reset fills the buffer with
 * MouseSmoothSteps zeros, and UpdateMouseLook adds one sample per call.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class MouseSmoother
{
	public Vector2 MouseSensitivity = new Vector2(5.0f, 5.0f);
	public int MouseSmoothSteps = 10;
	public float MouseSmoothWeight = 0.5f;
	public bool MouseAcceleration = true;
	public float MouseAccelerationThreshold = 0.4f;

	private List<Vector2> m_MouseSmoothBuffer = new List<Vector2>();

	public void Reset()
	{
		m_MouseSmoothBuffer.Clear();
		for (int i = 0; i < MouseSmoothSteps; ++i)
			m_MouseSmoothBuffer.Add(Vector2.zero);
	}

	public Vector2 UpdateMouseLook(Vector2 mouseMove)
	{
		MouseSmoothSteps = Mathf.Clamp(MouseSmoothSteps, 1, 20);
		MouseSmoothWeight = Mathf.Clamp01(MouseSmoothWeight);
		// Trimming happens before the add, so the buffer holds up to MouseSmoothSteps + 1 samples.
		while (m_MouseSmoothBuffer.Count > MouseSmoothSteps)
			m_MouseSmoothBuffer.RemoveAt(0);

		m_MouseSmoothBuffer.Add(mouseMove);

		float delta = Time.deltaTime * 60.0f;

		float weight = 1.0f, totalWeight = 0.0f;
		Vector2 mouseDelta = Vector2.zero;
		// Walks from newest to oldest, stopping before index 0. At 60 fps (delta 1) with weight
		// 0.5, the weights run 1, 0.5, 0.25 and so on. For a latest move of 10 and an earlier 0,
		// the result is 10 / 1.5 ≈ 6.67.
		for (int z = m_MouseSmoothBuffer.Count - 1; z > 0; --z)
		{
			mouseDelta += m_MouseSmoothBuffer[z] * weight;
			totalWeight += 1.0f * weight;
			weight *= MouseSmoothWeight / delta;
		}
		// With a single buffered sample the loop adds nothing, so totalWeight is 0. Clamping it to
		// 1 returns zero instead of dividing by zero.
		totalWeight = Mathf.Max(1.0f, totalWeight);
		mouseDelta = mouseDelta / totalWeight;

		float acceleration = 0.0f;
		float fX = Mathf.Abs(mouseDelta.x), fY = Mathf.Abs(mouseDelta.y);
		if (MouseAcceleration)
		{
			// Speed is measured per 60 Hz frame. At or below the threshold it adds nothing to
			// sensitivity.
			acceleration = Mathf.Sqrt((fX * fX) + (fY * fY)) / delta;
			acceleration = (acceleration <= MouseAccelerationThreshold ? 0.0f : acceleration);
		}

		float deltaX = mouseDelta.x * (MouseSensitivity.x + acceleration);
		float deltaY = mouseDelta.y * (MouseSensitivity.y + acceleration);

		return new Vector2(deltaX, deltaY);
	}
}
