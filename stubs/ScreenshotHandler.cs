// Stand-in for the native share plugin's ScreenshotHandler: only the event the plugin raises once
// a screenshot is saved.
using System;

public static class ScreenshotHandler
{
#pragma warning disable 67
	public static event Action ScreenshotFinishedSaving;
#pragma warning restore 67
}
