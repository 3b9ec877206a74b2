/*
 * While the static canFollow is false, each frame rotates this object about z so that its local up
 * axis points at target.
 */
using UnityEngine;

public class lookAt2D : MonoBehaviour
{

	public Transform target;

	public float damping = 1;
	/// <summary>
	/// canFollow is static, so follow and notFollow on any instance change every instance. follow
	/// sets it false, which turns aiming on.
	/// </summary>
	public static bool canFollow;

	void Update() {
		if (!canFollow) {
			Vector3 LookDir;
			LookDir = target.position - transform.position;
		
			LookDir.Normalize();
		
			// Atan2 measures the angle from +x, and subtracting 90 aims +y instead. For example, a
			// target straight above gives 90, which becomes a rotation of 0.
			float angle = Mathf.Atan2 (LookDir.y, LookDir.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.Euler (0f, 0f, angle - 90);
		}
	}

	public void follow () {
		canFollow = false;
	}

	public void notFollow () {
		canFollow = true;
	}
}
