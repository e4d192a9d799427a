using System;
using UnityEngine;
using DropboxKit;

public class APICallDemo : MonoBehaviour
{
	private DropboxAPI dropbox;
	private Texture2D texture;
	public Texture2D downloadImage;
	// Use this for initialization
	void Start ()
	{
		String simpleHtml = "<html></html>";
		// ASCII encoding fits this markup because every character in it is 7-bit.
		Byte[] bytes = System.Text.Encoding.ASCII.GetBytes (simpleHtml);
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
