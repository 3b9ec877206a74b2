// Stand-ins for the analytics (Flurry) and ad (Chartboost) services: plain receivers of the messages
// the scripts send, put by the host on "FlurryPersistantObject" and "ChartboostPersistentObject".
// They record what reaches them. Not Flurry's or Chartboost's code.
using System.Collections.Generic;
using UnityEngine;

public class AnalyticsReceiver : MonoBehaviour
{
	public readonly List<string> events = new List<string>();

	public void TrackEvent(string eventName) { events.Add(eventName); }
}

public class AdReceiver : MonoBehaviour
{
	public int adsShown;

	public void ShowChartboostAd() { adsShown++; }
}
