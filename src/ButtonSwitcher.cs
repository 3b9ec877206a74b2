using UnityEngine;

public class ButtonSwitcher : MonoBehaviour {

	public dfButton exitButton;
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetString("appstore") == "ios")
		{
		exitButton.IsEnabled = false;
		exitButton.IsVisible = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
