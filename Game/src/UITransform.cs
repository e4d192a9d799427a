/*
 * Sizes UI objects to the physical screen: the first instance to wake computes one shared scale
 * ratio, and each instance then applies the first transform entry that matches the running
 * platform, scaled by that ratio. In play mode each instance removes itself after applying its
 * entry.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

[ExecuteInEditMode]
public class UITransform : MonoBehaviour {

    const int BASE_DPI = 132;

    public CustomTransform[] customTrans;
    /// <summary>
    /// Shared by every instance and stays 1 until CalculateRatio runs.
    /// </summary>
    static float _ratio = 1;

    static bool didInit = false;

    [DllImport("gdi32.dll")]
    private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
    
    [DllImport("user32.dll")]
    private static extern IntPtr GetDC(IntPtr hWnd);


    public static float Ratio
    {
        get { return _ratio; }
    }

    [System.Serializable]
    public class CustomTransform
    {
        public RuntimePlatform[] platform;

        public Vector3 position;
        public Vector3 rotation;
        public Vector3 scale;
        public CustomTransform()
        {
            scale = Vector3.one;
        }
        public CustomTransform(Transform trans)
        {
            Set(trans);
        }
        public CustomTransform(CustomTransform trans)
        {
            Set(trans);
        }
        public void Set(Transform trans)
        {
            position = trans.localPosition;
            rotation = trans.localEulerAngles;
            scale = trans.localScale;
        }
        public void Set(CustomTransform trans)
        {
            position = trans.position;
            rotation = trans.rotation;
            scale = trans.scale;
        }
        public void Apply(Transform trans)
        {
            // Position and scale are multiplied by the shared ratio; rotation is not.
            trans.localPosition = position * _ratio;
            trans.localRotation = Quaternion.Euler(rotation);
            trans.localScale = scale * _ratio;
        }
    }


    public static void CalculateRatio()
    {
        Resolution r = Screen.currentResolution;

        float diagonal = Mathf.Sqrt(r.width*r.width + r.height*r.height);
        float dpi = Screen.dpi;

        IntPtr dc = GetDC(IntPtr.Zero);

        dpi = GetDeviceCaps(dc, 88);

		// A zero reading leaves sizes unscaled at 1 rather than dividing by it.
		if (dpi == 0) {
			_ratio = 1f;
		}
		else {
			// Diagonal over dpi gives inches, mapped to 0.5 at 12 inches or more and 1 at 5 or
			// less. A 1920x1080 screen has a diagonal of about 2203 pixels; at 220 dpi that is
			// about 10 inches, so InverseLerp gives 0.286 and the ratio is 0.643.
			_ratio = Mathf.InverseLerp(12f,5f,diagonal/dpi);
			_ratio = Mathf.Lerp(0.5f, 1f, _ratio);
		}
    }

    void Awake()
    {
        // The ratio is computed once per run, by whichever instance wakes first.
        if (!didInit)
        {
            CalculateRatio();
            didInit = true;
        }

        UpdateTransform();

        // In edit mode the component stays on the object.
        if (Application.isPlaying)
        {
            Destroy(this);
        }
    }


    void UpdateTransform()
    {
        if (transform != null && customTrans != null && customTrans.Length > 0)
        {            
            // Entries are tried in order. The first one whose platform list holds the current
            // platform, or whose list is null or empty, is applied and the rest are skipped.
            foreach (CustomTransform custTrans in customTrans)
            {
                if (custTrans.platform != null && custTrans.platform.Length > 0)
                {
                    foreach (RuntimePlatform plat in custTrans.platform)
                    {
                        if (Application.platform == plat)
                        {
                            custTrans.Apply(transform);
                            return;
                        }
                    }
                }
                else
                {
                    custTrans.Apply(transform);
                    return;
                }
            }
        }
    }
}
