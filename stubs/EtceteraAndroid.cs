// Stand-in for the Android share-sheet plug-in: it prints what it was handed to share.
using UnityEngine;

public static class EtceteraAndroid
{
	public static void shareWithNativeShareIntent(string text, string subject, string chooserText, string imagePath)
	{
		Debug.Log("Share sheet \"" + chooserText + "\": " + subject + " | " + text.Replace("\n", " ") + " | " + imagePath);
	}
}
