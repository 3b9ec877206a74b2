/*
 * Registers a click handler on this object that loads the scene named by targetScene.
 */
using UnityEngine;

public class Button_Event : MonoBehaviour {

	public string targetScene;
	public GameObject btSetting;

	void Start () 
	{

		UIEventListener.Get(gameObject).onClick += OnButtonClick;

	}

	void OnButtonClick(GameObject g)
	{
		Application.LoadLevel(targetScene);

	}
	
}
