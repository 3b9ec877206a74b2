/*
 * A level button handler. LoadLevel shows the loading panel, notifies levelSelected and loads the
 * scene named in levelName one second later. isInvoking ignores repeat clicks in the meantime.
 */
using UnityEngine;

public class platformer_LevelSelector : MonoBehaviour {
	public string levelName;
	public levelSelected lvlselected;
	public dfPanel loading;

	bool isInvoking;

	void Start () {
		lvlselected = GameObject.FindGameObjectWithTag ("UI_Camera").GetComponent<levelSelected> ();
		// An empty name is only logged, and realLevelLoad is still scheduled when the button is
		// clicked.
		if (string.IsNullOrEmpty (levelName)) {
			Debug.Log ("There is no Scene Name in inspector!");
		}
	}

	public void LoadLevel () {
		if (isInvoking == false) {
			isInvoking = true;
			loading.IsVisible = true;
			lvlselected.clickedStage ();
			
			Invoke ("realLevelLoad", 1);
		}
	}
	
	void realLevelLoad () {
		Debug.Log ("level name is " + levelName);
		Application.LoadLevel (levelName);
	}
}
