/*
 * Holds a single static flag, worldDone, that any script can read; it is false until set.
 */
using UnityEngine;

public class Lep_Main_UI : MonoBehaviour {
	public static bool worldDone;
}
