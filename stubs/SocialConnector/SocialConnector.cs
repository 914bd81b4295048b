// Stand-in for the SocialConnector plug-in (the phone's share sheet): prints what would be shared and
// checks that the image to share exists. The last share is kept for whoever drives the game.
using System.IO;
using UnityEngine;

public static class SocialConnector
{
	public static string lastText, lastUrl, lastImagePath;

	public static void Share(string text, string url, string imagePath)
	{
		if (!File.Exists(imagePath)) throw new FileNotFoundException("nothing to share at " + imagePath, imagePath);
		lastText = text;
		lastUrl = url;
		lastImagePath = imagePath;
		Debug.Log("share: " + text + " " + url + " " + imagePath);
	}
}
