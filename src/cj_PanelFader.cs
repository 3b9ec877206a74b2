/*
 * Fades the dfControl on the same object in or out at one opacity unit per second, hiding it once
 * a fade-out reaches zero.
 */
using UnityEngine;

public class cj_PanelFader : MonoBehaviour {

	public dfControl panel;
	public bool fadingOut;
	public bool fadingIn;

	void Awake () {
		panel = GetComponent<dfControl>();
	}

	// Update is called once per frame
	void Update () {

		if(fadingOut){
			// At 0.02 s frames, a full fade takes 50 frames.
			panel.Opacity -= 1 * Time.deltaTime;
			if(panel.Opacity <= 0){
				fadingOut = false;
				panel.IsVisible = false;
			}
		}

		if(fadingIn){
			panel.Opacity += 1 * Time.deltaTime;
			if(panel.Opacity >= 1){
				fadingIn = false;
			}
		}
	}

	public void fadeOut(){
		fadingIn = false;
		fadingOut = true;
	}

	public void fadeIn(){
		fadingOut = false;
		fadingIn = true;
		panel.IsVisible = true;
	}
}
