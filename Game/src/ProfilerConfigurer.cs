/*
 * On Start, directs Unity Profiler output to logFile and turns profiling on.
 */
using UnityEngine;

public class ProfilerConfigurer : MonoBehaviour
{
    public string logFile = "profiler.log";

    private void Start()
    {
        UnityEngine.Profiling.Profiler.logFile = logFile;
        UnityEngine.Profiling.Profiler.enabled = true;
    }
}
