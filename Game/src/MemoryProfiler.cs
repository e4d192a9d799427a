/*
 * Every `seconds` seconds, logs the `count` loaded Unity objects with the largest runtime memory
 * size, then the managed heap size after a forced collection; Start launches the endless coroutine
 * driving both.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

using Profiler = UnityEngine.Profiling.Profiler;

public class MemoryProfiler : MonoBehaviour
{
    public int count = 10;
    public int seconds = 60;

    void Start()
    {
        Debug.Log("Logging object count");
        StartCoroutine(loop());
    }

    IEnumerator<WaitForSeconds> loop()
    {
        while (true)
        {
            yield return new WaitForSeconds(seconds);
            DumpTop(count);
            Debug.Log("From the gc" + System.GC.GetTotalMemory(true)); 
        }
    }

    void DumpTop(int n)
    {
        Object[] all = Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Object));
        // Sorts every object, assets included, by size descending; with fewer than n objects, all
        // are logged.
        var top = all.OrderByDescending(Profiler.GetRuntimeMemorySize).Take(n);

        foreach (Object o in top)
        {
            Debug.Log(string.Format("{0} {1} consumes {2} bytes", o.GetType().Name, o.name, Profiler.GetRuntimeMemorySize(o)), o);
        }
    }
}
