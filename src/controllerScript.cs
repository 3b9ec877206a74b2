/*
 * Drives the player character. Button methods such as MoveLeft, StopRight, jumper and shoot only
 * set flags. FixedUpdate turns those flags into Rigidbody2D velocity and jump force, and Update
 * runs the hold-to-fire timer and the alpha flicker. Ground state comes from an overlap circle
 * each physics step and gates the ground jump and the single air jump. Power-ups, collisions and
 * level scripts call its public methods, several of which schedule their own undo with Invoke. Win
 * and death are reported to the lep_inGameUI found at Start, and a loaded interstitial is shown
 * after a hit or a win.
 */
using UnityEngine;

public class controllerScript : MonoBehaviour {
		public float maxSpeed = 45f;
		public float specialSpeed = 60f;
		public float specialSpeedReset = 40f;
		/// <summary>
		/// Seconds before the Invoke scheduled by AddSpeed or InvincibleIsOn runs its undo method.
		/// </summary>
		public float specialTime = 6;
		public float magnetTime = 10;
		public float flickerTime = 0.5f;
		public float jumpForce = 700;
		/// <summary>
		/// Counts down while fire is held. Start copies the inspector value into shotTimer, which
		/// then serves as the value to reset to.
		/// </summary>
		public float shotTimerCounter = 0.5f;
		public float inputSensitivity = 5;
		private float shotTimer;
		private bool isShooting;
		private float move;
		/// <summary>
		/// Copied every frame from the static lep_inGameUI.ammo. shootNow fires only while it is
		/// above zero.
		/// </summary>
		public int ammo;
		private float inputH;
		private Vector2 currentPos;
		private Quaternion myRot;
		public bool lockJump;
		/// <summary>
		/// While true, OnCollisionEnter2D and beenHit ignore damage. InvincibleIsOff clears it.
		/// </summary>
		public bool invincible = true;			
		public GameObject gun;
		public GameObject thisSprite;
		public SpriteRenderer charaterSprite;
		public GameObject playerSmash;
		public GameObject playerPuff;
		public GameObject deadplayer;
		public GameObject attacker;
		public GameObject InvincibleObj;
		public GameObject RunObj;
		public GameObject magentObj;
		public Transform groundCheck;
		public Transform playerPos;
		public AudioClip hitSound;
		public AudioClip jumpSound;
		public AudioClip shootSound;
		public LayerMask whatIsGround;
		public lep_inGameUI InGameUI;
		public bool moveLeft;
		public bool moveRight;
		private bool jumping; 
		/// <summary>
		/// Set once the air jump is used and cleared on landing, so at most one extra jump is
		/// allowed per time in the air.
		/// </summary>
		private bool doubleJump;
		/// <summary>
		/// Set by jumper and cleared 0.2 seconds later by coolDownOff, so rapid taps cannot spend
		/// the air jump at once.
		/// </summary>
		private bool coolDown;
		private bool grounded;
		private bool dead;
		private bool ended;
		private float groundRadious = 0.2f;
		private bool facingRight = true;
		private bool colorUp;
		public bool flicker;
		
		private Animator anim;	
		
		void Start () {
				AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
				anim = thisSprite.GetComponent<Animator>();
				// Needs an object tagged MainUI with a lep_inGameUI component in the scene.
				// FindGameObjectWithTag returns null otherwise, and this line then throws.
				InGameUI = GameObject.FindGameObjectWithTag("MainUI").GetComponent<lep_inGameUI>();
				shotTimer = shotTimerCounter;
		}
		void FixedUpdate () {
				if(!dead){
						// Skipped after death, so grounded keeps the true value that Update
						// forces.
						grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadious, whatIsGround);
						anim.SetBool("Ground",grounded);
				}
				
				// Landing resets the air jump and hides the jump puff.
				if (grounded) {
						doubleJump = false;
						playerPuff.SetActive(false);
				} 
				
				anim.SetFloat("vSpeed",GetComponent<Rigidbody2D>().velocity.y);
				
				// With lockJump set, airborne steps skip both steering and jumping.
				if(lockJump && !grounded){
					return;
				}
				if (moveLeft) {
						MovingLeft();
				}
				if (moveRight) {
						MovingRight();
				}
				// Returns when airborne with the air jump already spent. For example, grounded
				// false and doubleJump true gives !(false || false), which is true.
				if(!(grounded || !doubleJump)) 
				{return;}
				if (jumping && !dead) {
						anim.SetBool("Ground", false);
						// Applied once per request, because jumping is cleared below. jumper
						// zeroed the velocity before setting the flag.
						GetComponent<Rigidbody2D>().AddForce(new Vector2(0,jumpForce));
						playerPuff.SetActive(true);
						// A jump started off the ground spends the air jump. Turning the puff off
						// and on again restarts it.
						if(!doubleJump && !grounded){
								doubleJump = true;
								playerPuff.SetActive(false);
								playerPuff.SetActive(true);
						}
						jumping = false;
				}
		}
		void Update (){
				currentPos = transform.position;
				// Reapplies myRot every frame, overriding any rotation the physics gave the body.
				transform.rotation = myRot;
				ammo = lep_inGameUI.ammo;
				Color temp = charaterSprite.color;
				
				if(!moveLeft && !moveRight){inputH = 0;}
				// After death every movement flag is cleared each frame, so queued input cannot
				// move or jump the body.
				if(dead){
						moveLeft = false;
						moveRight = false;
						jumping = false; 
						grounded = true;
				}
				if(isShooting){
						// With the inspector value of 0.5, a held button fires again about every
						// half second after the immediate first shot from shoot.
						shotTimerCounter -= 1 * Time.deltaTime;
						if(shotTimerCounter <= 0){
								shotTimerCounter = shotTimer;
								shootNow();
						}
				}
				// Alpha changes by 1.5 per second for 0.5 seconds, so about 0.75 per half-cycle
				// before colorUp flips direction.
				if(flicker){
						flickerTime -= 1 * Time.deltaTime;
						if(colorUp){
								temp.a += 1.5f * Time.deltaTime;
						}
						if(!colorUp){
								temp.a -= 1.5f * Time.deltaTime;
						}
						if(flickerTime <= 0){
								flickerTime = 0.5f;
								colorUp = !colorUp;
						}
				}
				if(!flicker){
						// Restores full opacity as soon as reseting clears flicker.
						temp.a = 1;
				}
				charaterSprite.color = temp;
		}
		
		private void Flip ()
		{
				facingRight = !facingRight;
				Vector3 theScale = transform.localScale;
				theScale.x = -1;
				transform.localScale = theScale;
		}
		/// <summary>
		/// An x scale of 0.5 faces right, and MovingLeft uses -0.5. Sets horizontal velocity
		/// straight to maxSpeed while keeping vertical velocity. The Speed parameter gets the
		/// velocity from before this change.
		/// </summary>
		public void MovingRight ()
		{
				Vector3 temScale = transform.localScale;
				temScale.x = 0.5f;
				transform.localScale = temScale;
				anim.SetFloat ("Speed", Mathf.Abs (GetComponent<Rigidbody2D>().velocity.x));
				GetComponent<Rigidbody2D>().velocity = new Vector2 (maxSpeed, GetComponent<Rigidbody2D>().velocity.y);
		}
		public void MovingLeft ()
		{
				Vector3 temScale = transform.localScale;
				temScale.x = -0.5f;
				transform.localScale = temScale;
				anim.SetFloat("Speed", Mathf.Abs (GetComponent<Rigidbody2D>().velocity.x));
				GetComponent<Rigidbody2D>().velocity = new Vector2(-maxSpeed,GetComponent<Rigidbody2D>().velocity.y);
		}
		/// <summary>
		/// Ignored after death. FixedUpdate moves the body for as long as the flag stays set.
		/// </summary>
		public void MoveLeft(){
				if(!dead){
						moveLeft = true;}}
		public void MoveRight(){
				if(!dead){
						moveRight = true;}}
		/// <summary>
		/// Stops horizontal motion at once instead of waiting for friction.
		/// </summary>
		public void StopLeft(){
				moveLeft = false;
				anim.SetFloat("Speed", 0);
				GetComponent<Rigidbody2D>().velocity = new Vector2(0,GetComponent<Rigidbody2D>().velocity.y);}
		public void StopRight(){
				moveRight = false;
				anim.SetFloat("Speed", 0);
				GetComponent<Rigidbody2D>().velocity = new Vector2(0,GetComponent<Rigidbody2D>().velocity.y);}
		public void StopJumping(){
				GetComponent<Rigidbody2D>().velocity = Vector2.zero;
				jumping = false;} 
		/// <summary>
		/// &amp;&amp; binds tighter than ||, so this reads grounded || (!doubleJump &amp;&amp;
		/// !coolDown). On the ground a jump is accepted; in the air only if the air jump is unused
		/// and the cooldown has passed.
		/// </summary>
		public void jumper(){
				if (grounded || !doubleJump && !coolDown) {
						GetComponent<Rigidbody2D>().velocity = Vector2.zero;
						AudioSource.PlayClipAtPoint(jumpSound, transform.position);
						jumping = true;
						coolDown = true;
						// Invoke finds the method by its name string, so renaming coolDownOff
						// breaks this without a compile error.
						Invoke ("coolDownOff", 0.2f);}				
		}
		public void coolDownOff(){
				coolDown = false;}
		/// <summary>
		/// Enemy and Shot contacts kill only while not invincible. Box contacts are forwarded as
		/// HitBox, and SendMessage with default options expects a receiver.
		/// </summary>
		void OnCollisionEnter2D(Collision2D col) {
				if(!dead){
						if(col.collider.tag == "Box"){
								col.collider.SendMessage("HitBox");}	                      
						if (col.collider.tag == "Enemy" && !invincible) {
								beenHit();}
						if (col.collider.tag == "Shot" && !invincible) {
								beenHit();}}				
		}
		
		/// <summary>
		/// Releasing fire resets the countdown, so the next hold starts a fresh wait.
		/// </summary>
		public void notShooting(){
				isShooting = false;
				shotTimerCounter = shotTimer;}
		public void shoot(){
				isShooting = true;
				shootNow();}
		public void shootNow(){
				// Decrements the persisted Lep_Ammo key. The ammo field checked here is refreshed
				// in Update from lep_inGameUI.ammo, not from this key.
				if(ammo > 0 && !dead){
						// DontRequireReceiver lets the gun lack a Fire handler without an error.
						gun.SendMessage("Fire",SendMessageOptions.DontRequireReceiver);
						AudioSource.PlayClipAtPoint(shootSound, transform.position);
						anim.SetTrigger("Shoot");
						
						int myAmmo;
						myAmmo = PlayerPrefs.GetInt("Lep_Ammo");
						myAmmo--;
						PlayerPrefs.SetInt("Lep_Ammo",myAmmo);}				
		}
		
		/// <summary>
		/// Death sequence: notify the UI with both beenHit and haveDied, play the hit sound, maybe
		/// show an ad, show the dead body and the smash effect, zero the saved ammo, then
		/// deactivate this object.
		/// </summary>
		public void beenHit(){
				if(!invincible){
						InGameUI.SendMessage("beenHit");
						hasLost();
						AudioSource.PlayClipAtPoint(hitSound, transform.position);
						Ads();
						deadplayer.SetActive(true);
						Instantiate(playerSmash,transform.position,transform.rotation);
						GetComponent<Rigidbody2D>().isKinematic = true;
						GetComponent<BoxCollider2D>().enabled = false;
						GetComponent<Rigidbody2D>().isKinematic = false;
						PlayerPrefs.SetInt("Lep_Ammo",0);
						gameObject.SetActive(false);}
		}
		
		public void reseting(){
				flicker = false;}
		public void AllOff(){
				gun.SetActive(false);}
		public void gunOn(){
				gun.SetActive(true);}
		public void AddCoin(){
				InGameUI.SendMessage("AddCoin");}
		
		/// <summary>
		/// When ReduceSpeed runs specialTime seconds later, maxSpeed goes to specialSpeedReset, not
		/// back to its value before the boost.
		/// </summary>
		public void AddSpeed(){
				maxSpeed = specialSpeed;
				RunObj.SetActive(true);
				Invoke("ReduceSpeed", specialTime);
		}
		public void ReduceSpeed(){
				maxSpeed = specialSpeedReset;
				RunObj.SetActive(false);
		}
		/// <summary>
		/// A second call while active schedules another InvincibleIsOff without cancelling the
		/// first.
		/// </summary>
		public void InvincibleIsOn(){
				invincible = true;
				InvincibleObj.SetActive(true);
				Invoke("InvincibleIsOff",specialTime);
		}
		public void InvincibleIsOff(){
				InvincibleObj.SetActive(false); 
				invincible = false;
		}				
		public void MagnetIsOn(){
				magentObj.SetActive(true);
				Invoke("MagnetIsOff",magnetTime);
		}
		public void MagnetIsOff(){
				magentObj.SetActive(false); 
		}
		/// <summary>
		/// The UI is told one second later, through SendWin.
		/// </summary>
		public void haveWon(){
				ended = true;
				Invoke("SendWin",1);
		}
		public void SendWin(){
				InGameUI.SendMessage("haveWon");
				Ads();
		}
		public void hasLost(){
				InGameUI.SendMessage("haveDied");
		}
		public void printCommand(){
				print("PRESSING BUTTON");
		}
		public void cancelJumping(){
				doubleJump = false;
				playerPuff.SetActive(false);
		}
		public void changeJumpForce(float frc){
				jumpForce = frc;
				doubleJump = false;
		}
		public void cancelCoolDown(){
				coolDown = false;
				doubleJump = false;
				jumping = false;}
		/// <summary>
		/// Fixed slow speed. notUnderwater restores specialSpeedReset and, one second later, sets
		/// the jump force to 600 through setter.
		/// </summary>
		public void underwater(){
				maxSpeed = 20;
		}
		public void notUnderwater(){
				maxSpeed = specialSpeedReset; 
				Invoke("setter", 1);
		}
		public void setter(){
				changeJumpForce(600); 
		}
		/// <summary>
		/// Cancels every pending Invoke on this component, including power-up timeouts and the jump
		/// cooldown, so their undo methods never run.
		/// </summary>
		public void CInvoke(){
				CancelInvoke();
		}
		/// <summary>
		/// Shows an interstitial only when AdMobAndroid reports one ready. Start made the first
		/// request.
		/// </summary>
		public void Ads(){
				bool isInterstitalReady = AdMobAndroid.isInterstitalReady();
				if(isInterstitalReady){
						AdMobAndroid.displayInterstital();
				}
		}
}
