/*
 * Restores and records stage progress by pairing PlayerPrefs integer flags with dfButton controls
 * that get enabled. When the component starts, Start reads one key per stage. For every key equal
 * to 1 it sets the shared static reachedStage to a numeric code and calls the matching unlock
 * method. Each unlock method writes its key back as 1 and enables one button, so the same methods
 * both replay saved progress at startup and record new progress when called from elsewhere. Keys
 * are read in a fixed order, so reachedStage ends on the code of the last set key in that order,
 * not on a count of unlocked stages.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, so Unity calls Start once before the first Update while the
/// component is enabled, and the public fields below are serialized and can be set in the
/// Inspector.
/// </summary>
public class Stage1Manager : MonoBehaviour {

	/// <summary>
	/// Buttons of the first group, one for each index from 2 to 20. No group has a field for index
	/// 1. The unlock methods write to these fields without a null check.
	/// </summary>
	public dfButton stage2;
	public dfButton stage3;
	public dfButton stage4;
	public dfButton stage5;
	public dfButton stage6;
	public dfButton stage7;
	public dfButton stage8;
	public dfButton stage9;
	public dfButton stage10;
	public dfButton stage11;
	public dfButton stage12;
	public dfButton stage13;
	public dfButton stage14;
	public dfButton stage15;
	public dfButton stage16;
	public dfButton stage17;
	public dfButton stage18;
	public dfButton stage19;
	public dfButton stage20;

	/// <summary>
	/// Second group, indexes 2 through 20, keyed as atStage2_N. Each field is enabled by the unlock
	/// method numbered 20 + N; for example, stage2_7 is enabled by stage27Unlock.
	/// </summary>
	public dfButton stage2_2;
	public dfButton stage2_3;
	public dfButton stage2_4;
	public dfButton stage2_5;
	public dfButton stage2_6;
	public dfButton stage2_7;
	public dfButton stage2_8;
	public dfButton stage2_9;
	public dfButton stage2_10;
	public dfButton stage2_11;
	public dfButton stage2_12;
	public dfButton stage2_13;
	public dfButton stage2_14;
	public dfButton stage2_15;
	public dfButton stage2_16;
	public dfButton stage2_17;
	public dfButton stage2_18;
	public dfButton stage2_19;
	public dfButton stage2_20;

	/// <summary>
	/// Third group, enabled by the methods numbered 40 + N. For example, stage3_5 belongs to
	/// stage45Unlock and to the key atStage3_5.
	/// </summary>
	public dfButton stage3_2;
	public dfButton stage3_3;
	public dfButton stage3_4;
	public dfButton stage3_5;
	public dfButton stage3_6;
	public dfButton stage3_7;
	public dfButton stage3_8;
	public dfButton stage3_9;
	public dfButton stage3_10;
	public dfButton stage3_11;
	public dfButton stage3_12;
	public dfButton stage3_13;
	public dfButton stage3_14;
	public dfButton stage3_15;
	public dfButton stage3_16;
	public dfButton stage3_17;
	public dfButton stage3_18;
	public dfButton stage3_19;
	public dfButton stage3_20;

	/// <summary>
	/// Fourth group, enabled by the methods numbered 60 + N. For example, stage4_14 is enabled by
	/// stage74Unlock.
	/// </summary>
	public dfButton stage4_2;
	public dfButton stage4_3;
	public dfButton stage4_4;
	public dfButton stage4_5;
	public dfButton stage4_6;
	public dfButton stage4_7;
	public dfButton stage4_8;
	public dfButton stage4_9;
	public dfButton stage4_10;
	public dfButton stage4_11;
	public dfButton stage4_12;
	public dfButton stage4_13;
	public dfButton stage4_14;
	public dfButton stage4_15;
	public dfButton stage4_16;
	public dfButton stage4_17;
	public dfButton stage4_18;
	public dfButton stage4_19;
	public dfButton stage4_20;

	/// <summary>
	/// Fifth group, enabled by the methods numbered 80 + N. stage5_20 is the last of these and maps
	/// to stage100Unlock.
	/// </summary>
	public dfButton stage5_2;
	public dfButton stage5_3;
	public dfButton stage5_4;
	public dfButton stage5_5;
	public dfButton stage5_6;
	public dfButton stage5_7;
	public dfButton stage5_8;
	public dfButton stage5_9;
	public dfButton stage5_10;
	public dfButton stage5_11;
	public dfButton stage5_12;
	public dfButton stage5_13;
	public dfButton stage5_14;
	public dfButton stage5_15;
	public dfButton stage5_16;
	public dfButton stage5_17;
	public dfButton stage5_18;
	public dfButton stage5_19;
	public dfButton stage5_20;

	/// <summary>
	/// Sixth group, numbered differently from the others. The field stage6_N is enabled by the
	/// method stage(100 + N)Unlock, so stage6_2 goes with stage102Unlock. For the same key, Start
	/// stores 163 + N in reachedStage.
	/// </summary>
	public dfButton stage6_2;
	public dfButton stage6_3;
	public dfButton stage6_4;
	public dfButton stage6_5;
	public dfButton stage6_6;
	public dfButton stage6_7;
	public dfButton stage6_8;
	public dfButton stage6_9;
	public dfButton stage6_10;
	public dfButton stage6_11;
	public dfButton stage6_12;
	public dfButton stage6_13;
	public dfButton stage6_14;
	public dfButton stage6_15;
	public dfButton stage6_16;
	public dfButton stage6_17;
	public dfButton stage6_18;
	public dfButton stage6_19;
	public dfButton stage6_20;

    /// <summary>
    /// Code of the last saved stage that Start found, starting at 1. Because it is static, one
    /// value is shared by every instance of this class, and other classes can read it without a
    /// reference to this component. Codes are 2–20 for the first group; 20 + N, 40 + N, 60 + N and
    /// 80 + N for the next four; and 163 + N (164–183) for the sixth. This leaves gaps at 21, 41,
    /// 61, 81 and 101–163. Start never resets it to 1, and the unlock methods never change it.
    /// </summary>
    public static int reachedStage = 1;

    /// <summary>
    /// Empty per-frame callback; all the work here happens once, in Start.
    /// </summary>
    void Update () {
	
	}
	

	/// <summary>
	/// Replays saved progress once, when Unity starts this component. Each key is tested
	/// independently rather than in an if/else chain, so every stage whose key is 1 gets its button
	/// enabled, and each match overwrites reachedStage. The assigned codes grow from top to bottom,
	/// so the final value is the highest code among the set keys. Example: with atStage5 and
	/// atStage2_3 both set, reachedStage becomes 5, then 23, and ends at 23.
	/// </summary>
	void Start () {

		// PlayerPrefs.GetInt returns 0 for a key that was never written, so on a fresh install
		// every block is skipped and reachedStage keeps its prior value. Only the exact value 1
		// counts; any other stored number is treated as locked.
		if (PlayerPrefs.GetInt ("atStage2") == 1) 
		{
            // The unlock method does not read reachedStage, so the order of these two lines has no
            // effect on either result.
            reachedStage = 2;
            // The unlock call writes the same key back as 1, which leaves the stored value
            // unchanged, and enables the stage2 button.
            stage2Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage3") == 1) 
		{
            reachedStage = 3;
            stage3Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4") == 1) 
		{
            reachedStage = 4;
            stage4Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5") == 1) 
		{
            reachedStage = 5;
            stage5Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage6") == 1) 
		{
            reachedStage = 6;
            stage6Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage7") == 1) 
		{
            reachedStage = 7;
            stage7Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage8") == 1) 
		{
            reachedStage = 8;
            stage8Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage9") == 1) 
		{
            reachedStage = 9;
            stage9Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage10") == 1) 
		{
            reachedStage = 10;
            stage10Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage11") == 1) 
		{
            reachedStage = 11;
            stage11Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage12") == 1) 
		{
            reachedStage = 12;
            stage12Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage13") == 1) 
		{
            reachedStage = 13;
            stage13Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage14") == 1) 
		{
            reachedStage = 14;
            stage14Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage15") == 1) 
		{
            reachedStage = 15;
            stage15Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage16") == 1) 
		{
            reachedStage = 16;
            stage16Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage17") == 1) 
		{
            reachedStage = 17;
            stage17Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage18") == 1) 
		{
            reachedStage = 18;
            stage18Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage19") == 1) 
		{
            reachedStage = 19;
            stage19Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage20") == 1) 
		{
            reachedStage = 20;
            stage20Unlock ();
        }


		// Second group starts here. Key atStage2_N maps to code 20 + N, so atStage2_2 gives 22 and
		// atStage2_20 gives 40. The method name uses the same number.
		if (PlayerPrefs.GetInt ("atStage2_2") == 1) 
		{
            reachedStage = 22;
            stage22Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_3") == 1) 
		{
            reachedStage = 23;
            stage23Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_4") == 1) 
		{
            reachedStage = 24;
            stage24Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_5") == 1) 
		{
            reachedStage = 25;
            stage25Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_6") == 1) 
		{
            reachedStage = 26;
            stage26Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_7") == 1) 
		{
            reachedStage = 27;
            stage27Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_8") == 1) 
		{
            reachedStage = 28;
            stage28Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_9") == 1) 
		{
            reachedStage = 29;
            stage29Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_10") == 1) 
		{
            reachedStage = 30;
            stage30Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_11") == 1) 
		{
            reachedStage = 31;
            stage31Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_12") == 1) 
		{
            reachedStage = 32;
            stage32Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_13") == 1) 
		{
            reachedStage = 33;
            stage33Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_14") == 1) 
		{
            reachedStage = 34;
            stage34Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_15") == 1) 
		{
            reachedStage = 35;
            stage35Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_16") == 1) 
		{
            reachedStage = 36;
            stage36Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_17") == 1) 
		{
            reachedStage = 37;
            stage37Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_18") == 1) 
		{
            reachedStage = 38;
            stage38Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_19") == 1) 
		{
            reachedStage = 39;
            stage39Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage2_20") == 1) 
		{
            reachedStage = 40;
            stage40Unlock ();
        }


		// Third group: atStage3_N maps to 40 + N, from 42 to 60.
		if (PlayerPrefs.GetInt ("atStage3_2") == 1) 
		{
            reachedStage = 42;
            stage42Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_3") == 1) 
		{
            reachedStage = 43;
            stage43Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_4") == 1) 
		{
            reachedStage = 44;
            stage44Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_5") == 1) 
		{
            reachedStage = 45;
            stage45Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_6") == 1) 
		{
            reachedStage = 46;
            stage46Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_7") == 1) 
		{
            reachedStage = 47;
            stage47Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_8") == 1) 
		{
            reachedStage = 48;
            stage48Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_9") == 1) 
		{
            reachedStage = 49;
            stage49Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_10") == 1) 
		{
            reachedStage = 50;
            stage50Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_11") == 1) 
		{
            reachedStage = 51;
            stage51Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_12") == 1) 
		{
            reachedStage = 52;
            stage52Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_13") == 1) 
		{
            reachedStage = 53;
            stage53Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_14") == 1) 
		{
            reachedStage = 54;
            stage54Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_15") == 1) 
		{
            reachedStage = 55;
            stage55Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_16") == 1) 
		{
            reachedStage = 56;
            stage56Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_17") == 1) 
		{
            reachedStage = 57;
            stage57Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_18") == 1) 
		{
            reachedStage = 58;
            stage58Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_19") == 1) 
		{
            reachedStage = 59;
            stage59Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage3_20") == 1) 
		{
            reachedStage = 60;
            stage60Unlock ();
        }


		// Fourth group: atStage4_N maps to 60 + N, from 62 to 80.
		if (PlayerPrefs.GetInt ("atStage4_2") == 1) 
		{
            reachedStage = 62;
            stage62Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_3") == 1) 
		{
            reachedStage = 63;
            stage63Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_4") == 1) 
		{
            reachedStage = 64;
            stage64Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_5") == 1) 
		{
            reachedStage = 65;
            stage65Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_6") == 1) 
		{
            reachedStage = 66;
            stage66Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_7") == 1) 
		{
            reachedStage = 67;
            stage67Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_8") == 1) 
		{
            reachedStage = 68;
            stage68Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_9") == 1) 
		{
            reachedStage = 69;
            stage69Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_10") == 1) 
		{
            reachedStage = 70;
            stage70Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_11") == 1) 
		{
            reachedStage = 71;
            stage71Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_12") == 1) 
		{
            reachedStage = 72;
            stage72Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_13") == 1) 
		{
            reachedStage = 73;
            stage73Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_14") == 1) 
		{
            reachedStage = 74;
            // Logs a debug message. Its text uses the index within the group (14), not the code 74
            // stored just above.
            print ("stage 14 Unlocked!");
            stage74Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_15") == 1) 
		{
			// Logs the same kind of message, this time before reachedStage is set. Nothing between
			// the two lines reads the value, so the order does not matter.
			print ("stage 15 Unlocked!");
            reachedStage = 75;
            stage75Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_16") == 1) 
		{
            reachedStage = 76;
            stage76Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_17") == 1) 
		{
            reachedStage = 77;
            stage77Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_18") == 1) 
		{
            reachedStage = 78;
            stage78Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_19") == 1) 
		{
            reachedStage = 79;
            stage79Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage4_20") == 1) 
		{
            reachedStage = 80;
            stage80Unlock ();
        }


		// Fifth group: atStage5_N maps to 80 + N, from 82 to 100.
		if (PlayerPrefs.GetInt ("atStage5_2") == 1) 
		{
            reachedStage = 82;
            stage82Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_3") == 1) 
		{
            reachedStage = 83;
            stage83Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_4") == 1) 
		{
            reachedStage = 84;
            stage84Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_5") == 1) 
		{
            reachedStage = 85;
            stage85Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_6") == 1) 
		{
            reachedStage = 86;
            stage86Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_7") == 1) 
		{
            reachedStage = 87;
            stage87Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_8") == 1) 
		{
            reachedStage = 88;
            stage88Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_9") == 1) 
		{
            reachedStage = 89;
            stage89Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_10") == 1) 
		{
            reachedStage = 90;
            stage90Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_11") == 1) 
		{
            reachedStage = 91;
            stage91Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_12") == 1) 
		{
            reachedStage = 92;
            stage92Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_13") == 1) 
		{
            reachedStage = 93;
            stage93Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_14") == 1) 
		{
            reachedStage = 94;
            stage94Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_15") == 1) 
		{
            reachedStage = 95;
            stage95Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_16") == 1) 
		{
            reachedStage = 96;
            stage96Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_17") == 1) 
		{
            reachedStage = 97;
            stage97Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_18") == 1) 
		{
            reachedStage = 98;
            stage98Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_19") == 1) 
		{
            reachedStage = 99;
            stage99Unlock ();
        }

		if (PlayerPrefs.GetInt ("atStage5_20") == 1) 
		{
            reachedStage = 100;
            stage100Unlock ();
        }


		// Sixth group uses a separate code range: atStage6_N maps to 163 + N, so index 1 gives 164
		// and index 20 gives 183. Only this group checks a key for index 1.
		if (PlayerPrefs.GetInt ("atStage6_1") == 1) 
		{
			// This key only moves reachedStage. There is no stage6_1 button and no unlock call, so
			// nothing is enabled or rewritten for it.
			reachedStage = 164;
		}

		if (PlayerPrefs.GetInt ("atStage6_2") == 1) 
		{
			reachedStage = 165;
			// Codes in this group start at 164, so any set sixth-group key leaves reachedStage
			// above every value the first five groups can produce (at most 100).
			stage102Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_3") == 1) 
		{
			reachedStage = 166;
			stage103Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_4") == 1) 
		{
			reachedStage = 167;
			stage104Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_5") == 1) 
		{
			reachedStage = 168;
			stage105Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_6") == 1) 
		{
			reachedStage = 169;
			stage106Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_7") == 1) 
		{
			reachedStage = 170;
			stage107Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_8") == 1) 
		{
			reachedStage = 171;
			stage108Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_9") == 1) 
		{
			reachedStage = 172;
			stage109Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_10") == 1) 
		{
			reachedStage = 173;
			stage110Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_11") == 1) 
		{
			reachedStage = 174;
			stage111Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_12") == 1) 
		{
			reachedStage = 175;
			stage112Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_13") == 1) 
		{
			reachedStage = 176;
			stage113Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_14") == 1) 
		{
			reachedStage = 177;
			stage114Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_15") == 1) 
		{
			reachedStage = 178;
			stage115Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_16") == 1) 
		{
			reachedStage = 179;
			stage116Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_17") == 1) 
		{
			reachedStage = 180;
			stage117Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_18") == 1) 
		{
			reachedStage = 181;
			stage118Unlock ();
		}

		if (PlayerPrefs.GetInt ("atStage6_19") == 1) 
		{
			reachedStage = 182;
			stage119Unlock ();
		}

		// Last check in Start. When atStage6_20 is 1, reachedStage always ends at 183, whatever
		// other keys are set.
		if (PlayerPrefs.GetInt ("atStage6_20") == 1) 
		{
			reachedStage = 183;
			stage120Unlock ();
		}
	}

	/// <summary>
	/// Records stage 2 as unlocked and enables its button. The key is written before the button is
	/// touched, so the flag is already in PlayerPrefs even if the second step fails. Unity persists
	/// PlayerPrefs writes on a normal quit or on an explicit PlayerPrefs.Save call, and no code
	/// here calls Save. The method is public, so other scripts or UI events can call it to record
	/// progress as it happens. Calling it again leaves the same state.
	/// </summary>
	public void stage2Unlock()
	{
		PlayerPrefs.SetInt ("atStage2", 1);
		// Only ever set to true. No method in this class sets a button back to false, so a button
		// enabled here stays enabled as far as this class is concerned.
		stage2.IsEnabled = true; 
	}

	public void stage3Unlock()
	{
		PlayerPrefs.SetInt ("atStage3", 1);
		stage3.IsEnabled = true; 
	}

	public void stage4Unlock()
	{
		PlayerPrefs.SetInt ("atStage4", 1);
		stage4.IsEnabled = true; 
	}

	public void stage5Unlock()
	{
		PlayerPrefs.SetInt ("atStage5", 1);
		stage5.IsEnabled = true; 
	}

	public void stage6Unlock()
	{
		PlayerPrefs.SetInt ("atStage6", 1);
		stage6.IsEnabled = true; 
	}

	public void stage7Unlock()
	{
		PlayerPrefs.SetInt ("atStage7", 1);
		stage7.IsEnabled = true; 
	}

	public void stage8Unlock()
	{
		PlayerPrefs.SetInt ("atStage8", 1);
		stage8.IsEnabled = true; 
	}

	public void stage9Unlock()
	{
		PlayerPrefs.SetInt ("atStage9", 1);
		stage9.IsEnabled = true; 
	}

	/// <summary>
	/// In the first group, the method number, the key suffix and the field suffix all share one
	/// index, here 10.
	/// </summary>
	public void stage10Unlock()
	{
		PlayerPrefs.SetInt ("atStage10", 1);
		stage10.IsEnabled = true; 
	}

	public void stage11Unlock()
	{
		PlayerPrefs.SetInt ("atStage11", 1);
		stage11.IsEnabled = true; 
	}

	public void stage12Unlock()
	{
		PlayerPrefs.SetInt ("atStage12", 1);
		stage12.IsEnabled = true; 
	}

	public void stage13Unlock()
	{
		PlayerPrefs.SetInt ("atStage13", 1);
		stage13.IsEnabled = true; 
	}

	public void stage14Unlock()
	{
		PlayerPrefs.SetInt ("atStage14", 1);
		stage14.IsEnabled = true; 
	}

	public void stage15Unlock()
	{
		PlayerPrefs.SetInt ("atStage15", 1);
		stage15.IsEnabled = true; 
	}

	public void stage16Unlock()
	{
		PlayerPrefs.SetInt ("atStage16", 1);
		stage16.IsEnabled = true; 
	}

	public void stage17Unlock()
	{
		PlayerPrefs.SetInt ("atStage17", 1);
		stage17.IsEnabled = true; 
	}

	public void stage18Unlock()
	{
		PlayerPrefs.SetInt ("atStage18", 1);
		stage18.IsEnabled = true; 
	}

	public void stage19Unlock()
	{
		PlayerPrefs.SetInt ("atStage19", 1);
		stage19.IsEnabled = true; 
	}

	/// <summary>
	/// Last method of the first group. The next one is stage22Unlock, because no group has a method
	/// for index 1 (there is no stage21Unlock).
	/// </summary>
	public void stage20Unlock()
	{
		PlayerPrefs.SetInt ("atStage20", 1);
		stage20.IsEnabled = true; 
	}


	/// <summary>
	/// Second-group method: 22 is 20 + 2, and the method writes atStage2_2 and enables stage2_2.
	/// For a method number M from 22 to 100, the group is M / 20 + 1 and the index is M % 20.
	/// Multiples of 20 are the exception and belong to index 20 of the previous group: 40 is
	/// atStage2_20, and 45 is group 3, index 5.
	/// </summary>
	public void stage22Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_2", 1);
		stage2_2.IsEnabled = true; 
	}

	public void stage23Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_3", 1);
		stage2_3.IsEnabled = true; 
	}

	public void stage24Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_4", 1);
		stage2_4.IsEnabled = true; 
	}

	public void stage25Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_5", 1);
		stage2_5.IsEnabled = true; 
	}

	public void stage26Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_6", 1);
		stage2_6.IsEnabled = true; 
	}

	public void stage27Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_7", 1);
		stage2_7.IsEnabled = true; 
	}

	public void stage28Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_8", 1);
		stage2_8.IsEnabled = true; 
	}

	public void stage29Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_9", 1);
		stage2_9.IsEnabled = true; 
	}

	public void stage30Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_10", 1);
		stage2_10.IsEnabled = true; 
	}

	public void stage31Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_11", 1);
		stage2_11.IsEnabled = true; 
	}

	public void stage32Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_12", 1);
		stage2_12.IsEnabled = true; 
	}

	public void stage33Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_13", 1);
		stage2_13.IsEnabled = true; 
	}

	public void stage34Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_14", 1);
		stage2_14.IsEnabled = true; 
	}

	public void stage35Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_15", 1);
		stage2_15.IsEnabled = true; 
	}

	public void stage36Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_16", 1);
		stage2_16.IsEnabled = true; 
	}

	public void stage37Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_17", 1);
		stage2_17.IsEnabled = true; 
	}

	public void stage38Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_18", 1);
		stage2_18.IsEnabled = true; 
	}

	public void stage39Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_19", 1);
		stage2_19.IsEnabled = true; 
	}

	/// <summary>
	/// Last of the second group. stage40Unlock writes atStage2_20, which matches the code 40 that
	/// Start stores for that key.
	/// </summary>
	public void stage40Unlock()
	{
		PlayerPrefs.SetInt ("atStage2_20", 1);
		stage2_20.IsEnabled = true; 
	}
		

	/// <summary>
	/// Third-group methods, 42 through 60, write atStage3_N with N = number − 40. For example,
	/// stage50Unlock writes atStage3_10.
	/// </summary>
	public void stage42Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_2", 1);
		stage3_2.IsEnabled = true; 
	}

	public void stage43Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_3", 1);
		stage3_3.IsEnabled = true; 
	}

	public void stage44Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_4", 1);
		stage3_4.IsEnabled = true; 
	}

	public void stage45Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_5", 1);
		stage3_5.IsEnabled = true; 
	}

	public void stage46Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_6", 1);
		stage3_6.IsEnabled = true; 
	}

	public void stage47Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_7", 1);
		stage3_7.IsEnabled = true; 
	}

	public void stage48Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_8", 1);
		stage3_8.IsEnabled = true; 
	}

	public void stage49Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_9", 1);
		stage3_9.IsEnabled = true; 
	}

	public void stage50Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_10", 1);
		stage3_10.IsEnabled = true; 
	}

	public void stage51Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_11", 1);
		stage3_11.IsEnabled = true; 
	}

	public void stage52Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_12", 1);
		stage3_12.IsEnabled = true; 
	}

	public void stage53Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_13", 1);
		stage3_13.IsEnabled = true; 
	}

	public void stage54Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_14", 1);
		stage3_14.IsEnabled = true; 
	}

	public void stage55Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_15", 1);
		stage3_15.IsEnabled = true; 
	}

	public void stage56Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_16", 1);
		stage3_16.IsEnabled = true; 
	}

	public void stage57Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_17", 1);
		stage3_17.IsEnabled = true; 
	}

	public void stage58Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_18", 1);
		stage3_18.IsEnabled = true; 
	}

	public void stage59Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_19", 1);
		stage3_19.IsEnabled = true; 
	}

	public void stage60Unlock()
	{
		PlayerPrefs.SetInt ("atStage3_20", 1);
		stage3_20.IsEnabled = true; 
	}

	/// <summary>
	/// Fourth group, 62 through 80. For example, stage74Unlock writes atStage4_14, the key for
	/// which Start logs a message.
	/// </summary>
	public void stage62Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_2", 1);
		stage4_2.IsEnabled = true; 
	}

	public void stage63Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_3", 1);
		stage4_3.IsEnabled = true; 
	}

	public void stage64Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_4", 1);
		stage4_4.IsEnabled = true; 
	}

	public void stage65Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_5", 1);
		stage4_5.IsEnabled = true; 
	}

	public void stage66Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_6", 1);
		stage4_6.IsEnabled = true; 
	}

	public void stage67Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_7", 1);
		stage4_7.IsEnabled = true; 
	}

	public void stage68Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_8", 1);
		stage4_8.IsEnabled = true; 
	}

	public void stage69Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_9", 1);
		stage4_9.IsEnabled = true; 
	}

	public void stage70Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_10", 1);
		stage4_10.IsEnabled = true; 
	}

	public void stage71Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_11", 1);
		stage4_11.IsEnabled = true; 
	}

	public void stage72Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_12", 1);
		stage4_12.IsEnabled = true; 
	}

	public void stage73Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_13", 1);
		stage4_13.IsEnabled = true; 
	}

	public void stage74Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_14", 1);
		stage4_14.IsEnabled = true; 
	}

	public void stage75Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_15", 1);
		stage4_15.IsEnabled = true; 
	}

	public void stage76Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_16", 1);
		stage4_16.IsEnabled = true; 
	}

	public void stage77Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_17", 1);
		stage4_17.IsEnabled = true; 
	}

	public void stage78Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_18", 1);
		stage4_18.IsEnabled = true; 
	}

	public void stage79Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_19", 1);
		stage4_19.IsEnabled = true; 
	}

	public void stage80Unlock()
	{
		PlayerPrefs.SetInt ("atStage4_20", 1);
		stage4_20.IsEnabled = true; 
	}


	/// <summary>
	/// Fifth group, 82 through 100, writing atStage5_2 up to atStage5_20.
	/// </summary>
	public void stage82Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_2", 1);
		stage5_2.IsEnabled = true; 
	}

	public void stage83Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_3", 1);
		stage5_3.IsEnabled = true; 
	}

	public void stage84Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_4", 1);
		stage5_4.IsEnabled = true; 
	}

	public void stage85Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_5", 1);
		stage5_5.IsEnabled = true; 
	}

	public void stage86Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_6", 1);
		stage5_6.IsEnabled = true; 
	}

	public void stage87Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_7", 1);
		stage5_7.IsEnabled = true; 
	}

	public void stage88Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_8", 1);
		stage5_8.IsEnabled = true; 
	}

	public void stage89Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_9", 1);
		stage5_9.IsEnabled = true; 
	}

	public void stage90Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_10", 1);
		stage5_10.IsEnabled = true; 
	}

	public void stage91Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_11", 1);
		stage5_11.IsEnabled = true; 
	}

	public void stage92Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_12", 1);
		stage5_12.IsEnabled = true; 
	}

	public void stage93Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_13", 1);
		stage5_13.IsEnabled = true; 
	}

	public void stage94Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_14", 1);
		stage5_14.IsEnabled = true; 
	}

	public void stage95Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_15", 1);
		stage5_15.IsEnabled = true; 
	}

	public void stage96Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_16", 1);
		stage5_16.IsEnabled = true; 
	}

	public void stage97Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_17", 1);
		stage5_17.IsEnabled = true; 
	}

	public void stage98Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_18", 1);
		stage5_18.IsEnabled = true; 
	}

	public void stage99Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_19", 1);
		stage5_19.IsEnabled = true; 
	}

	/// <summary>
	/// stage100Unlock is the highest method whose number equals the code Start stores for its key.
	/// Beyond it, method numbers and stored codes follow different schemes.
	/// </summary>
	public void stage100Unlock()
	{
		PlayerPrefs.SetInt ("atStage5_20", 1);
		stage5_20.IsEnabled = true; 
	}


	/// <summary>
	/// Sixth-group methods are numbered 100 + N. stage102Unlock writes atStage6_2 and enables
	/// stage6_2, while Start sets reachedStage to 165 for that same key. There is no stage101Unlock
	/// for atStage6_1.
	/// </summary>
	public void stage102Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_2", 1);
		stage6_2.IsEnabled = true; 
	}

	public void stage103Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_3", 1);
		stage6_3.IsEnabled = true; 
	}

	public void stage104Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_4", 1);
		stage6_4.IsEnabled = true; 
	}

	public void stage105Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_5", 1);
		stage6_5.IsEnabled = true; 
	}

	public void stage106Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_6", 1);
		stage6_6.IsEnabled = true; 
	}

	public void stage107Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_7", 1);
		stage6_7.IsEnabled = true; 
	}

	public void stage108Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_8", 1);
		stage6_8.IsEnabled = true; 
	}

	public void stage109Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_9", 1);
		stage6_9.IsEnabled = true; 
	}

	public void stage110Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_10", 1);
		stage6_10.IsEnabled = true; 
	}

	public void stage111Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_11", 1);
		stage6_11.IsEnabled = true; 
	}

	public void stage112Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_12", 1);
		stage6_12.IsEnabled = true; 
	}

	public void stage113Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_13", 1);
		stage6_13.IsEnabled = true; 
	}

	public void stage114Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_14", 1);
		stage6_14.IsEnabled = true; 
	}

	public void stage115Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_15", 1);
		stage6_15.IsEnabled = true; 
	}

	public void stage116Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_16", 1);
		stage6_16.IsEnabled = true; 
	}

	public void stage117Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_17", 1);
		stage6_17.IsEnabled = true; 
	}

	public void stage118Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_18", 1);
		stage6_18.IsEnabled = true; 
	}

	public void stage119Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_19", 1);
		stage6_19.IsEnabled = true; 
	}

	/// <summary>
	/// Final unlock method. atStage6_20 is also the last key Start checks, so once this has run and
	/// the flag is saved, the next Start leaves reachedStage at 183.
	/// </summary>
	public void stage120Unlock()
	{
		PlayerPrefs.SetInt ("atStage6_20", 1);
		stage6_20.IsEnabled = true; 
	}

}
