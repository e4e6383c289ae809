// Stand-in for the ShareSDK share service, which is not rebuilt: what it is handed is printed.
using System;

public static class ShareSDK {
	public static void Share (string title, string text, string url) {
		Console.WriteLine ("Share: " + title + " | " + text + " | " + url);
	}
}
