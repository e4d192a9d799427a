/*
 * Base class for plants that grow over time. A subclass writes one block delta per step in Grow,
 * and coroutines on MasterDatabase pace the steps and write the deltas into the world. Start, or
 * Load when no step is due yet, goes through CheckIfDestroyed, which listens for the base block
 * being dug before growth begins. StartGrowing then runs _StartGrowing, which queues deltas in
 * drawn, alongside _Draw, which writes them out. The static flags are shared by all plants, so
 * only one plant loads, grows or draws at a time. The static plants set is what SaveData stores
 * and LoadData rebuilds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public abstract class GrowingPlant
{
	/// <summary>
	/// The noise is seeded from the current time text, so canopy gaps differ between runs.
	/// </summary>
	protected static Noise3D perlin = new Noise3D(new Prng(DateTime.Now.ToString()));
	protected static HashSet<GrowingPlant> plants = new HashSet<GrowingPlant>();
	private static bool isLoading = false;
	private static bool isGrowing = false;
	private static bool isDrawing = false;

	public static IWorld world;
	/// <summary>
	/// step counts how many times Grow has been called. ps.step counts only the deltas confirmed as
	/// drawn, and a reloaded plant resumes from that count.
	/// </summary>
	private int step;

	protected PlantData ps;
	private IEnumerator LoadFunc;
	private IEnumerator CheckIfDestroyedFunc;
	private IEnumerator StartGrowingFunc;
	protected float growEvery = 5;
	private bool isDestroyed;
	
	/// <summary>
	/// Deltas waiting to be written to the world, in order, oldest first.
	/// </summary>
	protected List<Dictionary<Vector3i, Block>> drawn = new List<Dictionary<Vector3i, Block>>(); 

	protected abstract void Grow(int step, Dictionary<Vector3i, Block> delta);

	/// <summary>
	/// Init runs here, before the subclass constructor body, so subclass fields are still unset
	/// when it runs.
	/// </summary>
	protected GrowingPlant(PlantData data)
	{
        ps = data;
		step = data.step;
		Init();
	}

	protected virtual void Init() { }

	public void Load()
	{
		LoadFunc = _Load();
		MasterDatabase.instance.StartCoroutine(LoadFunc);
	}

	/// <summary>
	/// This waits until the world reports a non-air block at the plant's position, then queues
	/// behind any other plant that is loading. If the base turns to air during that wait, it
	/// unsubscribes and starts over.
	/// </summary>
	private IEnumerator _Load()
	{
        while (true)
        {
            while (world[ps.position].id == MaterialID.Air)
            {
                yield return new WaitForSeconds(0.1f);
            }

            if (ps.step == 0)
            {
                Digger.OnDestroyBlock += OnDestroyBlock;
            }

            var restart = false;
            while (isLoading)
            {
                yield return new WaitForSeconds(0.1f);
                if (world[ps.position].id == MaterialID.Air)
                {
                    Digger.OnDestroyBlock -= OnDestroyBlock;
                    restart = true;
                    break;
                }
            }

            if (!restart)
                break;
        }
        isLoading = true;

        plants.Add(this);
        
        // Example: with growEvery 20, three steps drawn and 75 seconds since start, duration
        // becomes 15. _StartGrowing then waits 5 seconds, which matches the fourth step falling
        // due at 80.
        var duration = (float)(DateTime.Now - ps.start).TotalSeconds;
        
        if (duration < growEvery)
        {
            Digger.OnDestroyBlock -= OnDestroyBlock;
            CheckIfDestroyed(duration);
        }
        else
        {
            duration -= growEvery * ps.step;
            StartGrowing(duration);
        }

        // isLoading is held 0.1 seconds longer so the next waiting plant starts afterwards.
        yield return new WaitForSeconds(0.1f);
        isLoading = false;
	}

	/// <summary>
	/// Growth begins after one full growEvery wait, and digging the base block during that wait
	/// cancels it.
	/// </summary>
	public void Start()
	{
        ps.start = DateTime.Now;
		plants.Add(this);
        CheckIfDestroyed(growEvery);
	}

	void CheckIfDestroyed(float duration)
	{        
		CheckIfDestroyedFunc = _CheckIfDestroyed(duration);
		MasterDatabase.instance.StartCoroutine(CheckIfDestroyedFunc);
	}

	/// <summary>
	/// duration is set to growEvery, so _StartGrowing fires the first step at once.
	/// </summary>
	IEnumerator _CheckIfDestroyed(float duration)
	{
		Digger.OnDestroyBlock += OnDestroyBlock;
		
		yield return new WaitForSeconds(duration);

		StartGrowing(growEvery);
	}
	
	/// <summary>
	/// Only the growth coroutine is kept. Stop ends it while _Draw keeps draining the queue.
	/// </summary>
	void StartGrowing(float duration)
	{
		StartGrowingFunc = _StartGrowing(duration);
        MasterDatabase.instance.StartCoroutine(_Draw());
		MasterDatabase.instance.StartCoroutine(StartGrowingFunc);
	}

	/// <summary>
	/// duration is the time accrued toward the next step, including time spent waiting for the
	/// shared flag. Example: growEvery 20 and duration 45 produce two steps 0.1 seconds apart,
	/// leaving 5.2, and then the loop sleeps 14.8 seconds.
	/// </summary>
	IEnumerator _StartGrowing(float duration)
	{
        while (true)
        {
            while (isGrowing || world[ps.position].id == MaterialID.Air)
            {
                yield return new WaitForSeconds(0.1f);
                duration += 0.1f;
            }
            isGrowing = true;

            while (duration >= growEvery)
            {
                ActivateGrowth();
                yield return new WaitForSeconds(0.1f);
                duration += 0.1f - growEvery;
            }

            var wait = growEvery - duration;
            
            isGrowing = false;
            
            yield return new WaitForSeconds(wait);
            duration += wait;
        }
	}

    /// <summary>
    /// Each call queues exactly one delta, even an empty one, and advances step.
    /// </summary>
    public void ActivateGrowth()
    {
        Debug.Log("grow " + GetType() + " @ " + ps.position + " @ step " + step);
        var delta = new Dictionary<Vector3i, Block>();
        Grow(step, delta);
		drawn.Add(delta);
		step++;
    }

	/// <summary>
	/// This ticks every 0.1 seconds. It draws only when no other plant is drawing, something is
	/// queued and the base is not air, then waits for the world's callback. It exits, removing the
	/// plant from the save set, once the queue is empty and growth has stopped.
	/// </summary>
	IEnumerator _Draw()
	{	
		while (true)
		{
			if (!isDrawing && drawn.Count > 0 && world[ps.position].id != MaterialID.Air)
			{
				Draw(world);
				do
				{
					yield return new WaitForSeconds(0.1f);
				} while (isDrawing);
			}
			else
			{
				yield return new WaitForSeconds(0.1f);
				if (isDestroyed)
					yield break;
			}
		
			if (drawn.Count == 0 && StartGrowingFunc == null)
			{
				plants.Remove(this);
				break;
			}
		}
	}
	
	/// <summary>
	/// All queued blocks that differ from the world are merged into one batch, so a later delta
	/// overrides an earlier one at the same position. A delta is retired only on a later call, once
	/// the world matches it.
	/// </summary>
	private void Draw(IWorld world)
	{
		isDrawing = true;
		var toFinish = new List<Dictionary<Vector3i, Block>>(); 
		var result = new Dictionary<Vector3i, Block>();
		
		foreach (var delta in drawn)
		{
			var finished = true;
			foreach (var key in delta.Keys)
			{
				var value = delta[key];
				if (world[key] != value)
				{
					result[key] = value;
					finished = false;
				}
			}
			
			// Only drawn[0] can be retired here, so ps.step rises by at most one per call and
			// always counts deltas in order.
			if (finished && drawn[0] == delta)
			{
				ps.step++;
				toFinish.Add(delta);
			}
		}
		
		foreach (var delta in toFinish)
		{
			drawn.Remove(delta);
		}
		
		if (result.Count > 0)
        {
	        // When the world finishes applying the batch, the callback frees the draw slot and
	        // stops listening for the base being dug.
	        world.Modify(result, () =>
	        {
		        isDrawing = false;
				Digger.OnDestroyBlock -= OnDestroyBlock;
	        });
        }
        else
        {
            isDrawing = false;
        }
	}

	/// <summary>
	/// Only digging the plant's own base position triggers destruction.
	/// </summary>
	protected void OnDestroyBlock(Block block, Vector3i pos)
	{
		if (pos == ps.position)
		{
			OnDestroyed();
		}
	}

	/// <summary>
	/// isLoading is cleared in case this plant held it. isDestroyed lets _Draw exit on its next
	/// idle tick.
	/// </summary>
	protected void OnDestroyed()
	{
		Debug.Log("destroyed " + GetType() + " @ " + ps.position);

		MasterDatabase mda = MasterDatabase.instance;
		if (LoadFunc != null)
			mda.StopCoroutine(LoadFunc);
		if (CheckIfDestroyedFunc != null)
			mda.StopCoroutine(CheckIfDestroyedFunc);

		Stop();
		isLoading = false;
		isDestroyed = true;
		Digger.OnDestroyBlock -= OnDestroyBlock;
		plants.Remove(this);
	}

	/// <summary>
	/// Nulling StartGrowingFunc signals _Draw that it may finish once drawn is empty. isGrowing is
	/// released because this plant may hold it.
	/// </summary>
	protected void Stop()
	{
		Debug.Log("stop @ " + ps.position);
		if (StartGrowingFunc != null)
		{
			MasterDatabase.instance.StopCoroutine(StartGrowingFunc);
			StartGrowingFunc = null;
			isGrowing = false;
		}
	}

	/// <summary>
	/// Only plants still in the set are saved. Finished or destroyed plants have already been
	/// removed.
	/// </summary>
	public static void SaveData()
	{
		var plantDatas = new List<PlantData>();
		foreach (GrowingPlant plant in plants)
		{
			plantDatas.Add(plant.ps);
		}		
		MasterDatabase.instance.world.SetData("Plants", plantDatas);
	}

	/// <summary>
	/// The stored object is used only if it is a List&lt;PlantData&gt;. Any other value or any
	/// exception leaves an empty set. Each recreated plant adds itself back to plants when its Load
	/// reaches that point.
	/// </summary>
	public static void LoadData()
	{
		try
		{
			var o = MasterDatabase.instance.world.GetData("Plants");
			var plantDatas = o == null || o is List<PlantData> ? o as List<PlantData> : null;
			if(plantDatas != null)
			{
				Debug.Log("loading " + plantDatas.Count + " plants");
				plants = new HashSet<GrowingPlant>();
				foreach (PlantData ps in plantDatas)
				{
					var plant = ps.Create();
					plant.Load();
				}
			}
			else
			{
				plants = new HashSet<GrowingPlant>();
			}
		}
		catch (Exception e)
		{
			Debug.LogWarning(e);
			plants = new HashSet<GrowingPlant>();
		}
	}

    /// <summary>
    /// start and step are what Load uses to work out how much growth time remains.
    /// </summary>
    [System.Serializable]
    public abstract class PlantData
    {
        public Vector3i position;
        public DateTime start;
        public int step;

        public abstract GrowingPlant Create();

        public PlantData(Vector3i position)
        {
            this.position = position;
        }

        public override string ToString()
        {
            return GetType() + "; position = " + position + "; start = " + start + "; step = " + step;
        }
    }
}
