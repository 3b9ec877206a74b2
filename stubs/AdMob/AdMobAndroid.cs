// Stand-in for the AdMob Android plug-in (an ad service): requests are recorded and the interstitial
// is never ready, so no ad is ever shown. Not Google's code.
using System.Collections.Generic;

public static class AdMobAndroid
{
	public static readonly List<string> requests = new List<string>();
	public static int displayed;

	public static void requestInterstital(string adUnitId) { requests.Add(adUnitId); }

	public static bool isInterstitalReady() { return false; }

	public static void displayInterstital() { displayed++; }
}
