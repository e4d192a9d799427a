/*
 * Fades the screen to a solid colour, loads a level asynchronously behind it, then fades back and
 * runs a callback. The static FadeAndLoadLevel builds a one-pixel texture and a "Fade" object
 * carrying this component and a GUITexture, then starts DoFade on that object. DoFade keeps the
 * object alive across the load and can show a progress bar prefab, which needs a LoadWithProgress
 * component. At the end it destroys the object and the texture.
 */
using UnityEngine;
using System.Collections;
using System;


public class LevelLoadFade : MonoBehaviour
{
    
    private UISlider slider;
    private UILabel lable;

    public static void FadeAndLoadLevel( string level, Color color, float fadeLength, float fadeBackLength,GameObject progressBar )
    {
        // Same as the overload below, with a callback that does nothing.
        FadeAndLoadLevel(level, color, fadeLength, fadeBackLength, progressBar, () => { });
    }

    public static void FadeAndLoadLevel( string level, Color color, float fadeLength, float fadeBackLength, GameObject progressBar, Action afterLoad )
    {
        var fadeTexture = new Texture2D(1, 1);
        fadeTexture.SetPixel(0, 0, color);
        fadeTexture.Apply();

        // Create an empty game object and put a gui texture on it
        var go = new GameObject("Fade");
        go.layer = 24;
        go.AddComponent<LevelLoadFade>();
        go.AddComponent<GUITexture>();
        // GUITexture positions are in viewport units, so (0.5, 0.5) is the screen centre; z sets
        // its draw order among GUI elements.
        go.transform.position = new Vector3(0.5f, 0.5f, 1000f);
        go.GetComponent<GUITexture>().texture = fadeTexture;
        var l = go.GetComponent<LevelLoadFade>();
        l.StartCoroutine(l.DoFade(level, fadeLength, fadeBackLength,progressBar,afterLoad));
    }

    IEnumerator DoFade( string level, float fadeLength, float fadeBackLength, GameObject progressBar, Action afterLoad )
    {
        var guiTexture = GetComponent<GUITexture>();
        // Without this the overlay, and with it this coroutine, would be destroyed when the new
        // level loads.
        DontDestroyOnLoad(gameObject);

        // Fade it in for fadeLength seconds
        Color col = guiTexture.color;
        col.a = 0f;
        guiTexture.color = col;
        float time = 0;

        while( time < fadeLength) {
            time += Time.deltaTime;

            // Alpha rises linearly: with fadeLength 2 and time 0.5, alpha is 0.25.
            col.a = Mathf.InverseLerp(0, fadeLength, time);

            guiTexture.color = col;

            yield return 0;
        }

        // Set it fully opaque in case the fading wasn't complete
        col.a = 1f;
        guiTexture.color = col;
        yield return 0;

        if( progressBar != null ) {
            var go = (GameObject)GameObject.Instantiate(progressBar, transform.position, transform.rotation );
            var pb = go.GetComponent<LoadWithProgress>();
            slider = pb.slider;
            lable = pb.lable;
        }
        
        var async = Application.LoadLevelAsync(level);

        while( !async.isDone ) {
            if( progressBar != null ) {
                slider.sliderValue = async.progress;
                // A progress of 0.9 shows as "90%".
                lable.text = Mathf.Round(async.progress * 100) + "%";
            }
            yield return new WaitForEndOfFrame();
        }

        yield return new WaitForEndOfFrame();

        time = 0;
        while( time < fadeBackLength) {
            time += Time.deltaTime;

            // The reversed range makes alpha fall: with fadeBackLength 2 and time 0.5, alpha is
            // 0.75.
            col.a = Mathf.InverseLerp(fadeBackLength, 0, time);

            guiTexture.color = col;

            yield return 0;
        }

        col.a = 0f;
        guiTexture.color = col;

        yield return new WaitForSeconds(1.0f);

        // Destroy takes effect at the end of the frame, so the steps below still run.
        Destroy(gameObject);
        
        Resources.UnloadUnusedAssets();
        Destroy(guiTexture.texture);

        afterLoad();
    }
}
