using UnityEngine;

public class musicSwitcher : MonoBehaviour {
	public GameObject musicObj;
	public AudioClip gameMusic;

	// Use this for initialization
	void Start () {
		musicObj = GameObject.FindGameObjectWithTag ("Music");
		musicObj.GetComponent<AudioSource> ().Stop ();
		musicObj.GetComponent<AudioSource> ().clip = gameMusic;
		musicObj.GetComponent<AudioSource> ().Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
