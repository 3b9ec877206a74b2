/*
 * After clickedStage is called, every frame shrinks the camera's orthographic size and raises a
 * black sprite's opacity, narrowing the view while fading to black.
 */
using UnityEngine;

public class levelSelected : MonoBehaviour {
	public Camera thisCam;
	private bool hasClickedStage;
	public dfSprite blackFade;
	public float zoomOutSpeed = .3f;

	// Use this for initialization
	void Start () {
		thisCam = GetComponent<Camera> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (hasClickedStage) {
			thisCam.orthographicSize -= zoomOutSpeed * Time.deltaTime;

			blackFade.IsVisible = true;
			// Scaling by deltaTime raises opacity by about one per second, whatever the frame
			// rate.
			blackFade.Opacity += 1 * Time.deltaTime;
		}
	}
	
	public void clickedStage () {
		hasClickedStage = true;
	}
}
