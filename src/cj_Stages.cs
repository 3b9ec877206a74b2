/*
 * Keeps a saved progress counter in PlayerPrefs and moves between scenes by build index. Every
 * frame, Update copies the previous frame's currentStage into the static reachedStage and then
 * refreshes currentStage from the loaded scene. It can jump to the next index while N is held.
 * Once per enable, it maps the scene index to a stage number and raises the saved CJ_atStage value
 * to that stage if the saved value is lower. OnEnable clears the setStage flag that limits this to
 * one check per enable. The parameterless public methods each load a fixed scene index or open an
 * address read from PlayerPrefs string keys, which this class only reads and never writes.
 */
using UnityEngine;

/// <summary>
/// 
/// This script contains all scene information. No the current stage of each scene!
/// </summary>
public class cj_Stages : MonoBehaviour
{
	/// <summary>
	/// The current stage.
	/// </summary>
	public int currentStage;

	/// <summary>
	/// The reached stage.
	/// </summary>
	public static int reachedStage;

	/// <summary>
	/// The set stage.
	/// </summary>
	public bool setStage;
	
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable(){
		// Clearing the flag here lets Update make one new progress check each time this component
		// is enabled. If setStage were left true from an earlier enable, no block in Update could
		// run again.
		setStage = false;
	}

    // Use this for initialization
    void Start ()
    {        
    }

    // Update is called once per frame
    void Update()
    {

		// reachedStage gets the value currentStage held after the previous Update, before the
		// refresh below. After an N press that is the incremented index rather than the scene
		// actually loaded. Being static, this one value is shared by every instance of the class.
		reachedStage = currentStage;

        //save the stage where the player stopped
		currentStage = Application.loadedLevel;

        // GetKey is true on every frame the key is held, not only the first. This branch can
        // therefore request a load on several consecutive frames before the new scene replaces
        // this one.
        if (Input.GetKey(KeyCode.N))
        {
            // The compound assignment writes the incremented index back into currentStage as well
            // as into _loaded. The progress checks below then run against the next scene's index
            // in this same frame. Example: holding N in scene 104 makes currentStage 105, so the
            // 105 block can record stage 2 before scene 105 has loaded.
            int _loaded = currentStage += 1;
            // Only the build index is used, so the next stage is whatever scene sits at the
            // following position in the build settings. From 163 that is 164, which no progress
            // block below handles.
            Application.LoadLevel(_loaded);
         }

        // Each block below has the same shape: a scene index in the test, a threshold n, and a
        // stored value of n + 1. For scenes 105 to 163 the stored stage is the index minus 103, so
        // 105 gives 2 and 163 gives 60. Scene 104, the world 1 level 1 loader target, has no
        // block, so reaching it records nothing.
        if (currentStage == 105 && !setStage)
        {
            // setStage is set whether or not the write below happens. Later frames in this scene
            // therefore skip every block until the next OnEnable, including a block the N-key
            // increment would otherwise reach.
            setStage = true;
			// GetInt returns 0 when CJ_atStage has never been saved. On a fresh install the first
			// block reached therefore always writes, because 0 is below every threshold.
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			// The guard only lets the counter grow: with a saved 1 this writes 2, with a saved 5
			// it leaves 5. Because it is <= rather than ==, a lower saved value is raised straight
			// to this stage even if stages in between were never recorded.
			if(_getReachedStage <= 1)
			{
                // PlayerPrefs keeps the value across sessions. Nothing here calls
                // PlayerPrefs.Save, so the write reaches disk when Unity saves preferences, for
                // example on application quit.
                PlayerPrefs.SetInt("CJ_atStage", 2);
			}
        }

        // Scene 106 maps to stage 3, and any saved value of 2 or lower becomes 3.
        if (currentStage == 106 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 2)
			{
                PlayerPrefs.SetInt("CJ_atStage", 3);
			}
        }

        // Scene 107 maps to stage 4: 107 minus 103.
        if (currentStage == 107 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 3)
			{
                PlayerPrefs.SetInt("CJ_atStage", 4);
			}
        }

        // Scene 108 maps to stage 5. With a saved 8 the guard fails and the counter stays at 8,
        // but setStage is still set.
        if (currentStage == 108 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 4)
			{
                PlayerPrefs.SetInt("CJ_atStage", 5);
			}
        }

        if (currentStage == 109 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 5)
			{
                PlayerPrefs.SetInt("CJ_atStage", 6);
			}
        }

        // Scene 110 maps to stage 7. Because the test is <= 6, a saved 4 jumps straight to 7, so
        // entering a later scene directly through its loader counts as reaching it.
        if (currentStage == 110 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 6)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 7);
			}
        }

        if (currentStage == 111 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 7)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 8);
			}
        }

        // Scene 112 maps to stage 9.
        if (currentStage == 112 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 8)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 9);
			}
        }

        if (currentStage == 113 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 9)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 10);
			}
        }

        if (currentStage == 114 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 10)
			{
				PlayerPrefs.SetInt("CJ_atStage", 11);
			}
        }

        if (currentStage == 115 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <=11)
			{
				PlayerPrefs.SetInt("CJ_atStage", 12);
			}
        }

        // Scene 116 maps to stage 13. The thresholds keep rising by one per scene, always one
        // below the value written.
        if (currentStage == 116 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 12)
			{
				PlayerPrefs.SetInt("CJ_atStage", 13);
			}
        }

        if (currentStage == 117 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 13)
			{
	            PlayerPrefs.SetInt("CJ_atStage", 14);
			}
        }

        if (currentStage == 118 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 14)
			{
				PlayerPrefs.SetInt("CJ_atStage", 15);
			}
        }

        if (currentStage == 119 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 15)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 16);
			}
        }

        // Scene 120 maps to stage 17.
        if (currentStage == 120 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 16)
			{
				PlayerPrefs.SetInt("CJ_atStage", 17);
			}
        }

        if (currentStage == 121 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 17)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 18);
			}
        }

        if (currentStage == 122 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 18)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 19);
			}
        }

        if (currentStage == 123 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 19)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 20);
			}
        }

        // Scene 124 is the loadScene_2_1 target and records 21. From here world 2 level n is stage
        // 20 + n, though the index-minus-103 rule still gives the same number.
        if (currentStage == 124 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 20)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 21);
			}
        }


        //from world 2
        if (currentStage == 125 && !setStage)
        {
            // Scene 125, level 2 of world 2, records 22.
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 21)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 22);
			}
        }

        // Scene 126 records 23.
        if (currentStage == 126 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 22)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 23);
			}
        }

        if (currentStage == 127 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 23)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 24);
			}
        }

        if (currentStage == 128 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 24)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 25);
			}
        }

        if (currentStage == 129 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 25)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 26);
			}
        }

        // Scene 130 records 27: 130 minus 103.
        if (currentStage == 130 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 26)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 27);
			}
        }

        if (currentStage == 131 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 27)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 28);
			}
        }

        if (currentStage == 132 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 28)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 29);
			}
        }

        if (currentStage == 133 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 29)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 30);
			}
        }

        if (currentStage == 134 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 30)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 31);
			}
        }

        // Scene 135 records 32.
        if (currentStage == 135 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 31)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 32);
			}
        }

        if (currentStage == 136 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 32)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 33);
			}
        }

        if (currentStage == 137 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 33)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 34);
			}
        }

        if (currentStage == 138 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 34)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 35);
			}
        }

        if (currentStage == 139 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 35)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 36);
			}
        }

        // Scene 140, level 17 of world 2, records 37.
        if (currentStage == 140 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 36)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 37);
			}
        }


        // Scene 141 records 38. The index-minus-103 rule holds up to scene 163.
        if (currentStage == 141 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 37)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 38);
			}
        }

        if (currentStage == 142 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 38)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 39);
			}
        }

        if (currentStage == 143 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 39)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 40);
			}
        }

        // Scene 144 is the loadScene_3_1 target and records 41, so world 3 level n is stage 40 +
        // n.
        if (currentStage == 144 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 40)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 41);
			}
        }

        if (currentStage == 145 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 41)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 42);
			}
        }

        if (currentStage == 146 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 42)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 43);
			}
        }

        if (currentStage == 147 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 43)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 44);
			}
        }

        if (currentStage == 148 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 44)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 45);
			}
        }

        if (currentStage == 149 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 45)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 46);
			}
        }

        // Scene 150 records 47.
        if (currentStage == 150 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 46)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 47);
			}
        }

        if (currentStage == 151 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 47)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 48);
			}
        }

        if (currentStage == 152 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 48)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 49);
			}
        }

        if (currentStage == 153 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 49)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 50);
			}
        }

        if (currentStage == 154 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 50)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 51);
			}
        }

        // Scene 155 records 52.
        if (currentStage == 155 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 51)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 52);
			}
        }

        if (currentStage == 156 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 52)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 53);
			}
        }

        if (currentStage == 157 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 53)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 54);
			}
        }


        if (currentStage == 158 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 54)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 55);
			}
        }

        // Scene 159 records 56.
        if (currentStage == 159 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 55)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 56);
			}
        }

        if (currentStage == 160 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 56)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 57);
			}
        }

        if (currentStage == 161 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 57)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 58);
			}
        }

        if (currentStage == 162 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 58)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 59);
			}
        }

        // Scene 163, the last world 3 scene, records 60.
        if (currentStage == 163 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 59)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 60);
			}
        }



        // The scene numbers jump from 163 to 184 here while the stage numbers continue, so 184
        // records 61 and from here the stage is the index minus 123. Scenes 164 to 183 have no
        // block: loading one leaves setStage false and the counter unchanged.
        if (currentStage == 184 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 60)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 61);
			}
        }

        if (currentStage == 185 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 61)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 62);
			}
        }

        if (currentStage == 186 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 62)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 63);
			}
        }

        if (currentStage == 187 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 63)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 64);
			}
        }

        // Scene 188 records 65: 188 minus 123.
        if (currentStage == 188 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 64)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 65);
			}
        }

        if (currentStage == 189 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 65)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 66);
			}
        }

        if (currentStage == 190 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 66)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 67);
			}
        }

        if (currentStage == 191 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 67)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 68);
			}
        }

        if (currentStage == 192 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 68)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 69);
			}
        }

        if (currentStage == 193 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 69)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 70);
			}
        }

        // Scene 194 records 71.
        if (currentStage == 194 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 70)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 71);
			}
        }

        if (currentStage == 195 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 71)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 72);
			}
        }

        if (currentStage == 196 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 72)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 73);
			}
        }

        if (currentStage == 197 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 73)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 74);
			}
        }

        if (currentStage == 198 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 74)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 75);
			}
        }

        if (currentStage == 199 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 75)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 76);
			}
        }

        // Scene 200 records 77.
        if (currentStage == 200 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 76)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 77);
			}
        }

        if (currentStage == 201 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 77)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 78);
			}
        }

        if (currentStage == 202 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 78)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 79);
			}
        }

        // Scene 203, the last world 4 scene, records 80.
        if (currentStage == 203 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 79)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 80);
			}
        }

        //from world 5
        if (currentStage == 204 && !setStage)
        {
            // Scene 204, level 1 of world 5, records 81, continuing straight on from world 4's
            // last stage of 80.
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 80)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 81);
			}
        }

        if (currentStage == 205 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 81)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 82);
			}
        }

        if (currentStage == 206 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 82)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 83);
			}
        }

        if (currentStage == 207 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 83)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 84);
			}
        }

        if (currentStage == 208 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 84)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 85);
			}
        }

        if (currentStage == 209 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 85)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 86);
			}
        }

        // Scene 210 records 87.
        if (currentStage == 210 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 86)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 87);
			}
        }

        if (currentStage == 211 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 87)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 88);
			}
        }

        if (currentStage == 212 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 88)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 89);
			}
        }

        if (currentStage == 213 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 89)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 90);
			}
        }

        if (currentStage == 214 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 90)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 91);
			}
        }

        if (currentStage == 215 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 91)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 92);
			}
        }

        // Scene 216 records 93.
        if (currentStage == 216 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 92)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 93);
			}
        }

        if (currentStage == 217 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 93)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 94);
			}
        }

        if (currentStage == 218 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 94)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 95);
			}
        }

        if (currentStage == 219 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 95)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 96);
			}
        }

        // Scene 220 records 97.
        if (currentStage == 220 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 96)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 97);
			}
        }

        if (currentStage == 221 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 97)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 98);
			}
        }

        if (currentStage == 222 && !setStage)
        {
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 98)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 99);
			}
        }

        if (currentStage == 223 && !setStage)
        {
            // Scene 223 records 100, the highest value any block here writes. A saved value
            // already at 100 is left unchanged.
            setStage = true;
			int _getReachedStage = PlayerPrefs.GetInt("CJ_atStage");
			if(_getReachedStage <= 99)
			{
            	PlayerPrefs.SetInt("CJ_atStage", 100);
			}
        }
	}


    //Loads the main scene
	public void loadMain() {
		// Scene index 103 has no progress block in Update, so opening it never changes CJ_atStage.
		Application.LoadLevel(103);
	}
    
	/// <summary>
	/// World 1 loaders map level n to scene 103 + n, so level 1 is 104. The other worlds use
	/// offsets 123, 143, 183 and 203, matching the scene ranges that the Update blocks cover.
	/// </summary>
	public void loadScene_1() {
		Application.LoadLevel(104);
		
	}

	/// <summary>
	/// Scene 105 is the first index Update records, as stage 2.
	/// </summary>
	public void loadScene_2() {
		Application.LoadLevel(105);
	}

	public void loadScene_3() {
		Application.LoadLevel(106);
	}

	public void loadScene_4() {
		Application.LoadLevel(107);
	}

	public void loadScene_5() {
		Application.LoadLevel(108);
	}

	public void loadScene_6() {
		Application.LoadLevel(109);
	}

	public void loadScene_7() {
		Application.LoadLevel(110);
	}

	public void loadScene_8() {
		Application.LoadLevel(111);
	}

	public void loadScene_9() {
		Application.LoadLevel(112);
	}

	public void loadScene_10() {
		// Level 10 is scene 113, which Update records as stage 10.
		Application.LoadLevel(113);
	}

	public void loadScene_11() {
		Application.LoadLevel(114);
	}

	public void loadScene_12() {
		Application.LoadLevel(115);
	}

	public void loadScene_13() {
		Application.LoadLevel(116);
	}

	public void loadScene_14() {
		Application.LoadLevel(117);
	}
	
	public void loadScene_15() {
		Application.LoadLevel(118);
	}

	public void loadScene_16() {
		Application.LoadLevel(119);
	}

	public void loadScene_17() {
		Application.LoadLevel(120);
	}

	public void loadScene_18() {
		Application.LoadLevel(121);
	}

	public void loadScene_19() {
		Application.LoadLevel(122);
	}

	public void loadScene_20() {
		// Level 20 of world 1 is scene 123, recorded as stage 20.
		Application.LoadLevel(123);
	}

	//World 2
	// loadscene 2_X starts with 124
	public void loadScene_2_1() {
		// Update treats scene 124 as stage 21.
		Application.LoadLevel(124);
	}

	public void loadScene_2_2() {
		Application.LoadLevel(125);
	}

	public void loadScene_2_3() {
		Application.LoadLevel(126);
	}

	public void loadScene_2_4() {
		Application.LoadLevel(127);
	}

	public void loadScene_2_5() {
		Application.LoadLevel(128);
	}

	public void loadScene_2_6() {
		Application.LoadLevel(129);
	}

	public void loadScene_2_7() {
		Application.LoadLevel(130);
	}

	public void loadScene_2_8() {
		Application.LoadLevel(131);
	}

	public void loadScene_2_9() {
		Application.LoadLevel(132);
	}

	public void loadScene_2_10() {
		// Scene 133 is recorded as stage 30.
		Application.LoadLevel(133);
	}

	public void loadScene_2_11() {
		Application.LoadLevel(134);
	}

	public void loadScene_2_12() {
		Application.LoadLevel(135);
	}

	public void loadScene_2_13() {
		Application.LoadLevel(136);
	}

	public void loadScene_2_14() {
		Application.LoadLevel(137);
	}
	
	public void loadScene_2_15() {
		Application.LoadLevel(138);
	}

	public void loadScene_2_16() {
		Application.LoadLevel(139);
	}

	public void loadScene_2_17() {
		Application.LoadLevel(140);
	}

	public void loadScene_2_18() {
		Application.LoadLevel(141);
	}

	public void loadScene_2_19() {
		Application.LoadLevel(142);
	}

	public void loadScene_2_20() {
		// Scene 143 is recorded as stage 40, the end of world 2.
		Application.LoadLevel(143);
	}

	//World 3
	// loadscene 3_X starts with 144
	public void loadScene_3_1() {
		// World 3 level n loads scene 143 + n, which Update records as stage 40 + n. For example,
		// 144 gives 41.
		Application.LoadLevel(144);
	}
	
	public void loadScene_3_2() {
		Application.LoadLevel(145);
	}
	
	public void loadScene_3_3() {
		Application.LoadLevel(146);
	}
	
	public void loadScene_3_4() {
		Application.LoadLevel(147);
	}
	
	public void loadScene_3_5() {
		Application.LoadLevel(148);
	}
	
	public void loadScene_3_6() {
		Application.LoadLevel(149);
	}
	
	public void loadScene_3_7() {
		Application.LoadLevel(150);
	}
	
	public void loadScene_3_8() {
		Application.LoadLevel(151);
	}
	
	public void loadScene_3_9() {
		Application.LoadLevel(152);
	}
	
	public void loadScene_3_10() {
		Application.LoadLevel(153);
	}
	
	public void loadScene_3_11() {
		Application.LoadLevel(154);
	}
	
	public void loadScene_3_12() {
		Application.LoadLevel(155);
	}
	
	public void loadScene_3_13() {
		Application.LoadLevel(156);
	}
	
	public void loadScene_3_14() {
		Application.LoadLevel(157);
	}
	
	public void loadScene_3_15() {
		Application.LoadLevel(158);
	}
	
	public void loadScene_3_16() {
		Application.LoadLevel(159);
	}
	
	public void loadScene_3_17() {
		Application.LoadLevel(160);
	}
	
	public void loadScene_3_18() {
		Application.LoadLevel(161);
	}
	
	public void loadScene_3_19() {
		Application.LoadLevel(162);
	}
	
	public void loadScene_3_20() {
		// Scene 163 is the last world 3 scene; Update records it as stage 60.
		Application.LoadLevel(163);
	}

	//World 4
	// loadscene 4_X starts with 184
	public void loadScene_4_1() {
		// World 4 level n is scene 183 + n, so no loader in this class targets indices 164 to 183.
		// Entering 184 records stage 61.
		Application.LoadLevel(184);
	}
	
	public void loadScene_4_2() {
		Application.LoadLevel(185);
	}
	
	public void loadScene_4_3() {
		Application.LoadLevel(186);
	}
	
	public void loadScene_4_4() {
		Application.LoadLevel(187);
	}
	
	public void loadScene_4_5() {
		Application.LoadLevel(188);
	}
	
	public void loadScene_4_6() {
		Application.LoadLevel(189);
	}
	
	public void loadScene_4_7() {
		Application.LoadLevel(190);
	}
	
	public void loadScene_4_8() {
		Application.LoadLevel(191);
	}
	
	public void loadScene_4_9() {
		Application.LoadLevel(192);
	}
	
	public void loadScene_4_10() {
		// Scene 193 is recorded as stage 70.
		Application.LoadLevel(193);
	}
	
	public void loadScene_4_11() {
		Application.LoadLevel(194);
	}
	
	public void loadScene_4_12() {
		Application.LoadLevel(195);
	}
	
	public void loadScene_4_13() {
		Application.LoadLevel(196);
	}
	
	public void loadScene_4_14() {
		Application.LoadLevel(197);
	}
	
	public void loadScene_4_15() {
		Application.LoadLevel(198);
	}
	
	public void loadScene_4_16() {
		Application.LoadLevel(199);
	}
	
	public void loadScene_4_17() {
		Application.LoadLevel(200);
	}
	
	public void loadScene_4_18() {
		Application.LoadLevel(201);
	}
	
	public void loadScene_4_19() {
		Application.LoadLevel(202);
	}
	
	public void loadScene_4_20() {
		// Scene 203 is recorded as stage 80.
		Application.LoadLevel(203);
	}

	//World 5
	// loadscene 5_X starts with 204
	public void loadScene_5_1() {
		// World 5 level n is scene 203 + n, recorded as stage 80 + n.
		Application.LoadLevel(204);
	}

	public void loadScene_5_2() {
		Application.LoadLevel(205);
	}

	public void loadScene_5_3() {
		Application.LoadLevel(206);
	}

	public void loadScene_5_4() {
		Application.LoadLevel(207);
	}

	public void loadScene_5_5() {
		Application.LoadLevel(208);
	}

	public void loadScene_5_6() {
		Application.LoadLevel(209);
	}

	public void loadScene_5_7() {
		Application.LoadLevel(210);
	}

	public void loadScene_5_8() {
		Application.LoadLevel(211);
	}

	public void loadScene_5_9() {
		Application.LoadLevel(212);
	}

	public void loadScene_5_10() {
		// Scene 213 is recorded as stage 90.
		Application.LoadLevel(213);
	}

	public void loadScene_5_11() {
		Application.LoadLevel(214);
	}

	public void loadScene_5_12() {
		Application.LoadLevel(215);
	}

	public void loadScene_5_13() {
		Application.LoadLevel(216);
	}

	public void loadScene_5_14() {
		Application.LoadLevel(217);
	}

	public void loadScene_5_15() {
		Application.LoadLevel(218);
	}

	public void loadScene_5_16() {
		Application.LoadLevel(219);
	}

	public void loadScene_5_17() {
		Application.LoadLevel(220);
	}

	public void loadScene_5_18() {
		Application.LoadLevel(221);
	}

	public void loadScene_5_19() {
		Application.LoadLevel(222);
	}

	public void loadScene_5_20() {
		// Scene 223 is recorded as stage 100 in Update.
		Application.LoadLevel(223);
	}

    //OPENS the gameWebside
    public void moreGames()
    {
		// The store is chosen by comparing the appstore PlayerPrefs string with three exact,
		// case-sensitive values. Each branch then reads the page address from its own PlayerPrefs
		// key, so no address is held in this class.
		if(PlayerPrefs.GetString("appstore") == "google")
		{
	        // OpenURL passes the stored string to the platform unchanged, so whatever is saved
	        // under this key decides what opens.
	        Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_googlePlay"));
		}
		else if(PlayerPrefs.GetString("appstore") == "amazon")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_amazon"));
		}
		else if(PlayerPrefs.GetString("appstore") == "ios")
		{
			Application.OpenURL(PlayerPrefs.GetString("moreGamesPage_ios"));
		}
		else
		{
			// Any other appstore value opens nothing and is only logged, so an unexpected store
			// value shows up in the console rather than as an exception.
			Debug.Log(PlayerPrefs.GetString("appstore"));
		}
    }

    public void rateGames()
	{
		// This uses the same dispatch on the appstore key as moreGames, but reads the per-store
		// rate link keys.
		if(PlayerPrefs.GetString("appstore") == "google")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_googlePlay"));
		}
		else if(PlayerPrefs.GetString("appstore") == "amazon")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_amazon"));
		}
		else if(PlayerPrefs.GetString("appstore") == "ios")
		{
			Application.OpenURL(PlayerPrefs.GetString("rateGameLink_ios"));
		}
		else
		{
			// Unmatched store values fall through to this log only.
			Debug.Log(PlayerPrefs.GetString("appstore"));
		}
	}

    //we open the next scene by counting currentStage +=1.
    public void Next()
    {
        // Unlike the N-key path in Update, this reads the loaded index directly and leaves
        // currentStage alone. It therefore does not steer the same frame's progress checks.
        int temp = Application.loadedLevel;
        // Example: in scene 110 this loads 111. From 163 it loads 164, which no loader targets and
        // Update never records.
        temp++;
        Application.LoadLevel(temp);
    }

    //restart the active stage
    public void Restart()
    {
        // This reloads the current build index. The <= guards in Update make a repeated check of
        // the same scene leave the saved counter as it was.
        int temp = Application.loadedLevel;
        Application.LoadLevel(temp);
    }

    //On 'Back'-Button press
    //gameSelection screen
    public void GameSelectionScreen()
    {
      // Scene 102 has no progress block in Update, like 103 and 104, so returning here never
      // changes CJ_atStage.
      Application.LoadLevel(102);
    }
}
