/*
 * Takes a still picture by cloning the main camera, rendering that copy once into an off-screen
 * texture at the chosen width, and saving the pixels as a PNG. MakeScreenshot creates the clone
 * and, when sound is not muted, plays the shutter sound. For widths up to 1980 it also starts the
 * coroutine. The coroutine waits for the end of the frame, renders and reads back the image, and
 * destroys the temporary camera and render texture. It then tries each save folder in turn until
 * one write succeeds. The texture goes to the picture window with the saved path, or is destroyed
 * when previews are turned off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;

using UnityEngine;
using com.quavarex;

using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;


public class HiResScreenShots : MonoBehaviour 
{
	public GameObject mainCamera;
	public GameObject takePictureSoundSourse;
	private AudioSource pictureSound;

	private GameObject photoCameraObj;
	private Camera photoCamera;


	public int resWidth = 1024; 
	public int resHeight = 1200;
	public bool useHeight = false;

	public PictureWindow pictureWindow;

	/// <summary>
	/// The name carries the size and the local time to the second, so two shots taken in the same
	/// second share a name and the later File.WriteAllBytes replaces the earlier file.
	/// </summary>
	public string ScreenShotName(int width, int height) {
		return string.Format("B_S_{0}x{1}_{2}.png", 
							width, height, 
							System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}

	public void MakeScreenshot() 
	{

		// The clone copies the main camera's position and rotation, so the render matches the
		// current view without retargeting the live camera.
		photoCameraObj = (GameObject) Instantiate (mainCamera, mainCamera.transform.position, mainCamera.transform.rotation);
		photoCamera = photoCameraObj.GetComponent<Camera> ();

		// Widths above 1980 start no capture, but the shutter sound below still plays.
		if (resWidth <= 1980) {
			StartCoroutine (ScreenshotEncode ());	
		}
		if (!NGUITools.mute)
		{
			takePictureSoundSourse.GetComponent<AudioSource>().Play();
		}
	}

	IEnumerator ScreenshotEncode() {
		// Waiting for the end of the frame lets the scene finish drawing before the extra render
		// and the pixel read.
		yield return new WaitForEndOfFrame ();
		
		if (!useHeight) {
			// Unless a fixed height is requested, the height follows the camera's aspect ratio: a
			// width of 1024 at aspect 1.6 gives 640.
			resHeight = Mathf.RoundToInt(resWidth/ photoCamera.aspect);	
		}


		RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
		photoCamera.targetTexture = rt;
		Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
		 
		photoCamera.Render();
		// ReadPixels copies from whichever render texture is active, so rt must be made active
		// before the read.
		RenderTexture.active = rt;
		 
		screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
		 
		screenShot.Apply();

		photoCamera.targetTexture = null;
		RenderTexture.active = null; 
		Destroy(rt);
		Destroy(photoCameraObj);


		// Stays null when every folder fails, and that null is what the picture window receives.
		string savedAt = null;
		string fileNameFormatted = ScreenShotName(resWidth, resHeight);

		// The common pictures folder, then the game's data folder; a platform without the first
		// gives an empty path for it, which is left out.
		string[] candidates = new string[]
		{
			Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures),
			Application.persistentDataPath,
		}.Where(folder => folder != "").Select(folder => folder + "/Block Story/Screenshots").ToArray();

		byte[] bytes = screenShot.EncodeToPNG();
		bool written = false;
		// Stops at the first folder that takes the file; an exception in one folder is logged and
		// the next is tried.
		for (int index = 0; !written && index < candidates.Length; index++) {
			try
			{
				Directory.CreateDirectory(candidates[index]);
				File.WriteAllBytes(candidates[index] + "/" +  fileNameFormatted, bytes);
				Debug.Log("Screenshot saved in " + candidates[index] + "/" +  fileNameFormatted);
				written = true;
				savedAt = candidates[index] + "/" + fileNameFormatted;

			}
			catch (Exception e)
			{
				Debug.LogWarning(e);
			}
		}

		// Previews count as on when the preference has never been set; when they are off, the
		// texture is freed here.
		if (PlayerPrefs.GetInt("PreviewPictures", 1) != 0)
		{
			pictureWindow.Show(screenShot, savedAt);
		}
		else
		{
			Destroy(screenShot);
		}
	}
}
