/*
 * A component that holds only a caching flag, which starts true.
 */
using UnityEngine;

using ChartboostSDK;

public class AdManagerChartboost : MonoBehaviour
{
	bool autocache = true;
}
