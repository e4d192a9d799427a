/*
 * Each frame while the game is not paused, advances a local clock, turns it into a number through
 * the chosen function, and writes that number into one shader property of the material. It can go
 * in as a texture offset or vector on one axis, a float, or a point on a circle. With Func.None
 * the number comes from GetFloat, which eases back and forth between -1 and 1, or from
 * GetOneDirectionFloat, a ramp that wraps every 10 seconds.
 */
using System;
using UnityEngine;

public class TextureScroll : MonoBehaviour
{
	public enum Func : byte
	{
		None,
		Sin,
		Cos,
		Time
	}

	public enum Type : byte
	{
		TextureOffset,
		Vector,
		Float,
		Circle
	}

	public enum Axes : byte
	{
		X,
		Y,
		Z,
		W
	}

	public Material material;

	public TextureScroll.Type type;

	public TextureScroll.Axes axes;

	public TextureScroll.Func func;

	public bool oneWay;

	public float prevValue;

	public float nextValue;

	public string propertyName = "_MainTex";

	/// <summary>
	/// Starts far below zero so that the first GetFloat call sees a segment change and seeds both
	/// endpoints.
	/// </summary>
	protected float prevTime = -100000f;

	/// <summary>
	/// Equal to 1/60, so each GetFloat segment lasts 60 seconds of clock time.
	/// </summary>
	protected const float timeFreq = 0.016666668f;

	public float waveSpeed;

	protected int swich;

	protected float time;

	protected void Update()
	{
		if (this.material != null)
		{
			if (Inventory.isPaused)
			{
				return;
			}
			// Paused frames never reach this line, so every mode resumes where it stopped.
			this.time += Time.deltaTime;
			float num = 0f;
			switch (this.func)
			{
			case TextureScroll.Func.None:
				num = ((!this.oneWay) ? this.GetFloat() : this.GetOneDirectionFloat());
				break;
			case TextureScroll.Func.Sin:
				num = Mathf.Sin(this.time);
				break;
			case TextureScroll.Func.Cos:
				num = Mathf.Cos(this.time);
				break;
			case TextureScroll.Func.Time:
				num = this.time;
				break;
			}
			switch (this.type)
			{
			case TextureScroll.Type.TextureOffset:
				num *= this.waveSpeed;
				switch (this.axes)
				{
				case TextureScroll.Axes.X:
					this.material.SetTextureOffset(this.propertyName, new Vector4(num, 0f, 0f, 0f));
					break;
				case TextureScroll.Axes.Y:
					this.material.SetTextureOffset(this.propertyName, new Vector4(0f, num, 0f, 0f));
					break;
				case TextureScroll.Axes.Z:
					this.material.SetTextureOffset(this.propertyName, new Vector4(0f, 0f, num, 0f));
					break;
				case TextureScroll.Axes.W:
					this.material.SetTextureOffset(this.propertyName, new Vector4(0f, 0f, 0f, num));
					break;
				}
				break;
			case TextureScroll.Type.Vector:
				num *= this.waveSpeed;
				switch (this.axes)
				{
				case TextureScroll.Axes.X:
					this.material.SetVector(this.propertyName, new Vector4(num, 0f, 0f, 0f));
					break;
				case TextureScroll.Axes.Y:
					this.material.SetVector(this.propertyName, new Vector4(0f, num, 0f, 0f));
					break;
				case TextureScroll.Axes.Z:
					this.material.SetVector(this.propertyName, new Vector4(0f, 0f, num, 0f));
					break;
				case TextureScroll.Axes.W:
					this.material.SetVector(this.propertyName, new Vector4(0f, 0f, 0f, num));
					break;
				}
				break;
			case TextureScroll.Type.Float:
				this.material.SetFloat(this.propertyName, num * this.waveSpeed);
				break;
			case TextureScroll.Type.Circle:
				// Here num is not scaled first, so it acts as the angle in radians and waveSpeed
				// sets the radius.
				this.material.SetVector(this.propertyName, new Vector4(Mathf.Sin(num) * this.waveSpeed, Mathf.Cos(num) * this.waveSpeed, 0f, 0f));
				break;
			}
		}
	}

	protected float GetOneDirectionFloat()
	{
		// Resets the shared clock itself, so the output is a sawtooth from 0 up to just under 10.
		if (this.time >= 10f)
		{
			this.time = 0f;
		}
		return this.time;
	}

	protected float GetFloat()
	{
		int segment = (int)(this.time * timeFreq);
		int prevSegment = (int)(this.prevTime * timeFreq);
		// Trace: on the first call near time 0, segment is 0 and prevSegment is -1666, so the ends
		// become -1 and 1. At time 30 the fraction is 0.5 and the result is 0. At time 60 the ends
		// swap to 1 and -1.
		if (this.prevTime < 0f)
		{
			this.nextValue = -1f;
		}
		if (segment != prevSegment)
		{
			this.prevValue = this.nextValue;
			if (this.swich == 0)
			{
				this.nextValue = 1f;
				this.swich = 1;
			}
			else if (this.swich == 1)
			{
				this.nextValue = -1f;
				this.swich = 0;
			}
		}
		this.prevTime = this.time;
		float fraction = this.time * timeFreq - segment;
		return Mathf.SmoothStep(this.prevValue, this.nextValue, fraction);
	}
}
