/*
 * Drives the player character. Each frame it reads touch flags and keys to move, jump and shoot,
 * keeps x at 0 or above, and reapplies myRot. A collision with a Box object sends HitBox, and one
 * with an Enemy object calls beenHit. beenHit notifies the in-game UI and hides the player; while
 * lives remain, it schedules reseting two seconds later to respawn at the PlayerPosition marker.
 * Jumping is gated by grounded: jump sets it, and notGrounded clears it, either after three
 * seconds or when a ground sensor reports.
 */
using UnityEngine;

public class lep_Mover : MonoBehaviour {
	public float speed = 3f;
	public float jumpHeight = 10f;

	public bool moveLeft;
	public bool moveRight;
	public bool jumping;
	public float jumpTimeBeforeReset = .9f;
	public bool dead;
	public bool grounded = false;
	public int ammo;

	public GameObject InGameUI;
	public GameObject playerSmash;
	public Transform playerPos;
	public GameObject playerSprite;
	public Quaternion myRot;
	public GameObject gun;
	public GameObject head;

	public AudioClip hitSound;
	public AudioClip jumpSound;
	public AudioClip shootSound;
	public AudioClip MgunShootSound;

	public Animator anim;
	public dfSprite[] weaponGlow;

	public Vector2 currentPos;

	// Use this for initialization
	void Start () {
        InGameUI = GameObject.FindGameObjectWithTag("MainUI");
        playerPos = GameObject.FindGameObjectWithTag("PlayerPosition").transform;
		// Moving the PlayerPosition marker to the start point makes that point the spot reseting
		// returns the player to.
		playerPos.position = transform.position;
		myRot = transform.rotation;
		currentPos = transform.position;
	}

	void Update () {
		currentPos = transform.position;

		// Reapplying myRot every frame overrides physics rotation and applies the facing value the
		// move branches store.
		transform.rotation = myRot;
	
		// ammo copies the static count that lep_inGameUI refreshes from PlayerPrefs, so shoot is
		// gated by the UI's last read.
		ammo = lep_inGameUI.ammo;

		if (currentPos.x <= 0) {
			currentPos.x = 0;
			transform.position = new Vector3 (currentPos.x, currentPos.y, transform.position.z);
		}
	
		// The touch flags exclude each other: with moveLeft and moveRight both set, neither branch
		// runs. The A and D keys are checked only against the opposite touch flag.
		if ((moveLeft && !dead && !moveRight)|| Input.GetKey (KeyCode.A) && !dead && !moveRight) {
			transform.Translate (Vector2.right * speed * Time.deltaTime);
			myRot.y = -180;
		}
		if ((moveRight && !dead && !moveLeft)|| Input.GetKey (KeyCode.D) && !dead && !moveLeft) {
			transform.Translate (Vector2.right * speed * Time.deltaTime);
			myRot.y = 0;
		}

		if (Input.GetKey (KeyCode.Space) && !dead && !jumping) {
			jump ();
		}
			
		// jump only raises the flag. The upward velocity is set here once and the flag is cleared;
		// this also sets horizontal velocity to 0.
		if (jumping == true && !dead) {
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, jumpHeight);
			jumping = false;
		}
		
		// GetKeyDown fires once per press, unlike the held-key checks above.
		if (Input.GetKeyDown(KeyCode.LeftControl) && !dead) {
			shoot ();
		}

	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (dead == false) {
			if (col.collider.tag == "Box") {
				// This is sent without DontRequireReceiver, so a Box-tagged collider needs a
				// HitBox receiver.
				col.collider.SendMessage ("HitBox");
			}

			//hit by something bad :/
			if (col.collider.tag == "Enemy") {
				beenHit ();
				// dead is set after beenHit. It blocks movement, shooting and further collisions
				// until reseting clears it.
				dead = true;
			}
		}
	}

	public void shoot () {
		if (ammo > 0 && !dead) {
			gun.SendMessage ("Fire", SendMessageOptions.DontRequireReceiver);
			AudioSource.PlayClipAtPoint(shootSound, transform.position);
			anim.SetTrigger("Shoot");

			// Each shot takes one from the Lep_Ammo preference, which lep_inGameUI reads back into
			// its static ammo every frame.
			int coinAmount = PlayerPrefs.GetInt("Lep_Ammo");
			coinAmount --;
			PlayerPrefs.SetInt("Lep_Ammo", coinAmount);
		}
	}

	public void beenHit () {
		InGameUI.SendMessage("beenHit");
		
		// SendMessage runs lep_inGameUI.beenHit at once, so lifes is already decremented here. If
		// a hit takes lifes from 1 to 0, no respawn is scheduled and the player stays hidden.
		if (lep_inGameUI.lifes > 0){
			Invoke ("reseting", 2);
		}
		
		AllOff ();
		Instantiate (playerSmash, transform.position, transform.rotation);
		AudioSource.PlayClipAtPoint(hitSound, transform.position);

		gameObject.GetComponent<Collider2D>().enabled = false;
		playerSprite.SetActive (false);
		GetComponent<Rigidbody2D>().isKinematic = true;
	}

	public void reseting () {
		transform.parent = null;
		transform.position = playerPos.position;
		grounded = false;
		GetComponent<Rigidbody2D>().isKinematic = false;
		gameObject.GetComponent<Collider2D>().enabled = true;
		playerSprite.SetActive (true);
		dead = false;
		// AllOff followed by gunOn leaves the gun active after a respawn.
		AllOff ();
		gunOn ();
	}

	public void gunOn () {
		gun.SetActive (true);
	}
	
	public void AllOff () {
		gun.SetActive (false);
	}

	public void MoveLeft () {
		moveLeft = true;
		anim.SetBool("Run", true);
	}
	public void StopLeft () {
		moveLeft = false;
		anim.SetBool("Run", false);
	}

	public void MoveRight () {
		moveRight = true;
		anim.SetBool("Run", true);
	}
	public void StopRight () {
		moveRight = false;
		anim.SetBool("Run", false);
	}

	public void jump () {
		// grounded works as an in-air lock here: jump needs it false and sets it true, so a second
		// jump waits for notGrounded.
		if (!jumping && !grounded && !dead) {
			jumping = true;
			grounded = true;

			AudioSource.PlayClipAtPoint(jumpSound, transform.position);
			anim.SetBool("Jump", true);
			// If no ground sensor reports, the lock opens after three seconds.
			Invoke ("notGrounded", 3);
		}
	}

	public void stopJumping () {
		jumping = false;
		jumpTimeBeforeReset = 0.5f;
	}

	/// <summary>
	/// Clearing grounded allows jump again. This is called by the three-second Invoke and by
	/// lep_Grounder through SendMessageUpwards.
	/// </summary>
	public void notGrounded () {
		grounded = false;
		anim.SetBool("Jump", false);
		head.SetActive (true);
	}

	public void cancelJumping () {
		jumping = false;
		jumpTimeBeforeReset = 0.5f;
	}

	/// <summary>
	/// This is relayed to lep_inGameUI, whose AddCoin adds one to the Lep_Ammo preference.
	/// </summary>
	public void AddCoin () {
		InGameUI.SendMessage ("AddCoin");
	}

	public void haveWon () {
		InGameUI.SendMessage ("haveWon");
	}

	public void hasLost () {
		InGameUI.SendMessage ("haveDied");
	}
}
