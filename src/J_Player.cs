/*
 * Holds a static life count that all scripts share, starting at 5.
 */
using UnityEngine;

public class J_Player : MonoBehaviour {
	public static int lifes = 5;
}
