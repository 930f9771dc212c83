// Stand-in for the rewarded video ad service (UnityEngine.Advertisements). No ad network can be
// reached here: a video is always ready and is always watched to the end. Written from what the
// scripts in src/ call.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady (string placementId) { return true; }

		public static void Show (string placementId, ShowOptions showOptions)
		{
			Debug.Log ("Rewarded video shown to the end");
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback (ShowResult.Finished);
		}
	}
}
