/*
 * Static flags, one for each world 1 to 6, plus one for the main world screen.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
	public static bool toWorld1lock;
	public static bool toWorld2lock;
	public static bool toWorld3lock;
	public static bool toWorld4lock;
	public static bool toWorld5lock;
	public static bool toWorld6lock;
	public static bool toMainWorldScreen;
}
