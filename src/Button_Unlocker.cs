/*
 * Reads saved progress from PlayerPrefs at startup, then enables the stage and world panels the
 * player has reached and makes them fully opaque, after first applying any cheat flags set in the
 * inspector. Each world's integer progress value n unlocks stage panels 1 through n, and
 * World_Gate n unlocks world panels 0 through n-1. The cheats run before the unlock checks, so
 * those checks read the PlayerPrefs the cheats have just changed.
 */
using UnityEngine;

public class Button_Unlocker : MonoBehaviour {

[Header("Cheats")]
	public bool cheat;
	public bool starCheat;
	public bool ammoCheat;
	public bool resetPlayerPrefs;
	
	
	public dfPanel[] w1_Stages; 
	public dfPanel[] w2_Stages; 
	public dfPanel[] w3_Stages; 
	public dfPanel[] w4_Stages; 
	public dfPanel[] w5_Stages; 
	public dfPanel[] worlds; 
	
	
void Start()
{

	
	// Runs first so that the star and ammo cheats below write into freshly cleared prefs rather
	// than being wiped.
	if(resetPlayerPrefs)
	{
	resetPlayerPrefs = false;
	PlayerPrefs.DeleteAll();
	}
	
	if(starCheat)
	{
	starCheat = false;
	
	// A missing stars key reads as 0, so the first use of the cheat yields 5000.
	int c = PlayerPrefs.GetInt("stars");
	c+=5000;
	PlayerPrefs.SetInt("stars", c);
	PlayerPrefs.SetInt("Lep_Ammo", 10000);
	}
	
	if(ammoCheat)
	{
	ammoCheat = false;
	PlayerPrefs.SetInt("Lep_Ammo", 10000);
	}
	
	// Index 0 is never touched here, and a missing key reads as 0 and unlocks nothing. Example:
	// World_1 = 2 enables indices 1 and 2 only. A value of 4 or more needs at least five elements
	// in the array.
	if(PlayerPrefs.GetInt("World_1") >= 1){
	
	w1_Stages[1].IsEnabled = true;	
	w1_Stages[1].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_1") >= 2){
	
	w1_Stages[2].IsEnabled = true;	
	w1_Stages[2].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_1") >= 3){
	
	w1_Stages[3].IsEnabled = true;	
	w1_Stages[3].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_1") >= 4){
	
	w1_Stages[4].IsEnabled = true;	
	w1_Stages[4].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_2") >= 1){
	
	w2_Stages[1].IsEnabled = true;	
	w2_Stages[1].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_2") >= 2){
	
	w2_Stages[2].IsEnabled = true;	
	w2_Stages[2].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_2") >= 3){
	
	w2_Stages[3].IsEnabled = true;	
	w2_Stages[3].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_2") >= 4){
	
	w2_Stages[4].IsEnabled = true;	
	w2_Stages[4].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_3") >= 1){
	
	w3_Stages[1].IsEnabled = true;	
	w3_Stages[1].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_3") >= 2){
	
	w3_Stages[2].IsEnabled = true;	
	w3_Stages[2].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_3") >= 3){
	
	w3_Stages[3].IsEnabled = true;	
	w3_Stages[3].Opacity = 1;	
	}
		if(PlayerPrefs.GetInt("World_3") >= 4){
	
	w3_Stages[4].IsEnabled = true;	
	w3_Stages[4].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_4") >= 1){
	
	w4_Stages[1].IsEnabled = true;	
	w4_Stages[1].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_4") >= 2){
	
	w4_Stages[2].IsEnabled = true;	
	w4_Stages[2].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_4") >= 3){
	
	w4_Stages[3].IsEnabled = true;	
	w4_Stages[3].Opacity = 1;	
	}
		if(PlayerPrefs.GetInt("World_4") >= 4){
	
	w4_Stages[4].IsEnabled = true;	
	w4_Stages[4].Opacity = 1;	
	}

	if(PlayerPrefs.GetInt("World_5") >= 1){
	
	w5_Stages[1].IsEnabled = true;	
	w5_Stages[1].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_5") >= 2){
	
	w5_Stages[2].IsEnabled = true;	
	w5_Stages[2].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_5") >= 3){
	
	w5_Stages[3].IsEnabled = true;	
	w5_Stages[3].Opacity = 1;	
	}
		if(PlayerPrefs.GetInt("World_5") >= 4){
	
	w5_Stages[4].IsEnabled = true;	
	w5_Stages[4].Opacity = 1;	
	}
	
	// World panels are zero-based, unlike stages: World_Gate = 1 enables worlds[0], and a value of
	// 4 or more needs four elements.
	if(PlayerPrefs.GetInt("World_Gate") >= 1){
	
	worlds[0].IsEnabled = true;	
	worlds[0].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_Gate") >= 2){
	
	worlds[1].IsEnabled = true;	
	worlds[1].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_Gate") >= 3){
	
	worlds[2].IsEnabled = true;	
	worlds[2].Opacity = 1;	
	}
	if(PlayerPrefs.GetInt("World_Gate") >= 4){
	
	worlds[3].IsEnabled = true;	
	worlds[3].Opacity = 1;	
	}
	
}	
	
	// Update is called once per frame
	void Update () {

	}
		
	/// <summary>
	/// Public so a UI control can call it; Application.Quit has no effect in the editor.
	/// </summary>
	public void exitGame() 
	{
		Application.Quit();
	}	
}
