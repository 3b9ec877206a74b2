// Stand-in for Mad Level Manager (a Unity asset-store level manager): levels by name through the
// engine stand-in's level list, and the level profile kept in PlayerPrefs under
// "<level>/completed" and "<level>/<property>". Not Mad Pixel Machine's code.
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public enum Type { Level }

		public static string currentLevelName { get { return Application.loadedLevelName; } }

		public static void LoadLevelByName(string levelName) { Application.LoadLevel(levelName); }

		// The next level in load order.
		public static void LoadNext(Type levelType) { Application.LoadLevel(Application.loadedLevel + 1); }
	}

	public static class MadLevelProfile
	{
		public static void SetCompleted(string levelName, bool completed)
		{
			PlayerPrefs.SetInt(levelName + "/completed", completed ? 1 : 0);
		}

		public static void SetLevelBoolean(string levelName, string property, bool value)
		{
			PlayerPrefs.SetInt(levelName + "/" + property, value ? 1 : 0);
		}
	}
}
