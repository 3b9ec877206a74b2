/*
 * A static death flag and an objective star count, shared by all scripts.
 */
using UnityEngine;

public class playerControls : MonoBehaviour {
	public static bool isDead;
	public static int objectiveStars;
}
