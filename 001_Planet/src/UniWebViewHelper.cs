using UnityEngine;

/// <summary>
/// Helper class that provides some basic functionality for UniWebView operation.
/// </summary>
public class UniWebViewHelper
{
	/// <summary>
	/// Gets the height of the screen.
	/// </summary>
	/// <value>The height of the screen.</value>
	public static int screenHeight
	{
		get { return Screen.height; }
	}

	/// <summary>
	/// Gets the width of the screen.
	/// </summary>
	/// <value>The width of the screen.</value>
	public static int screenWidth
	{
		get { return Screen.width; }
	}

	/// <summary>
	/// Gets the current screen scale.
	/// </summary>
	/// <value>The screen scale.</value>
	public static int screenScale
	{
		// Always 1 on this platform; the value does not depend on the device.
		get { return 1; }
	}

	/// <summary>
	/// Gets the streaming asset URL for a specific path under "StreamingAssets" folder. The returned string is the full path which can be used for load local assets.
	/// </summary>
	/// <returns>The streaming asset URL for path.</returns>
	/// <param name="path">Path under StreamingAssets.</param>
	public static string streamingAssetURLForPath(string path)
	{
		// Android path for StreamingAssets; the path argument is appended without encoding or
		// checks.
		return "file:///android_asset/" + path;
	}
}
