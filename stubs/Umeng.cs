// Stand-in for the Umeng analytics SDK. The analytics service is not rebuilt: each report is printed
// as one line with its values.
using System;

namespace Umeng {
	public static class Analytics {
		public static string AppKey, ChannelId;

		public static void StartWithAppKeyAndChannelId (string appKey, string channelId) {
			AppKey = appKey;
			ChannelId = channelId;
			Console.WriteLine ("Umeng start " + appKey + " " + channelId);
		}

		public static void onResume (string appKey, string channelId) { Console.WriteLine ("Umeng resume " + appKey + " " + channelId); }
		public static void onPause () { Console.WriteLine ("Umeng pause"); }
		public static void onKillProcess () { Console.WriteLine ("Umeng kill"); }
	}

	public static class GA {
		public static void StartLevel (string level) { Console.WriteLine ("Umeng level " + level); }
	}
}
