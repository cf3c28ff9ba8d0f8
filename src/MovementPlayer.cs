/*
 * Drives a lane-based runner character. FixedUpdate probes the ground with raycasts, times each
 * airborne spell to pick a landing sound, switches the parent's boost flag over tagged boosters
 * and eases x toward one of five lanes. Lane changes and jumps come from keyboard axes in
 * FixedUpdate or from touch swipes in Update, and both paths go through right(), left() and
 * jump(). Trigger and collision callbacks handle pickups, hazards and the AMRR state, which swaps
 * the active dead collider. airTimer, grounded and leftRight are the state these paths share.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class MovementPlayer : MonoBehaviour {
	public bool grounded;
	public bool boost;
	bool horiAxis;
	public bool shadowRender = true;
	bool canJump;
	public Transform deadCollider;
	public Transform playerParent;
	public bool AMRR;
	public int AMRRcounter;
	bool bamTimer;
	bool bamSound;
	bool jumpGrounded;
	public bool lerpTime;
	bool leftButton;
	bool rightButton;
	public bool touchJump;
	bool boostFalse;
	bool boostOn;
	public PhysicMaterial noBounce;
	public PhysicMaterial yesBounce;
	Vector2 fp;
	Vector2 lp;
	public GameObject Dust;
	public bool coinDouble;
	public LayerMask blockLayer;
	public bool playerDead;
	public int BGM;
	public float blockPos;
	float xpos;
	public float xTimer;
	public float scoreDistance;
	public float scoreTimer;

	public float touchTimer;
	public float airTimer;

	public float newPos1;
	public int coins;
	float leftRight;
	public GameObject jumpFlame;
	public GameObject replayButton;
	public ParticleSystem rockParticles;
	public ParticleSystem dustParticles;
	public ParticleSystem dustShip;
	public GameObject shipDust;
	float SpeedY = 55F;
	public GameObject coinParticles;
	public GameObject waterParticles;
	public GameObject AMRRParticles;
	public GameObject deadColliderObj;
	public GameObject deadColliderAMRRObj;
	public float shadowDistance;
	public AudioClip Poof;
	public AudioClip Plof;
	public AudioClip Bam;
	public AudioClip JumppadAud;
	public AudioClip JumpAud;
	public AudioClip CoinAud;
	public AudioClip AMRRAud;
	public AudioClip SideAud;
	public AudioClip WaterAud;
	public AudioClip LavaAud;
	public AudioClip SwitchAud;
	public AudioClip BoostAud;
	public AudioSource audio1;
	public AudioSource audio2;


	Vector2 startPos = Vector2.zero;
	Vector2 endPos = Vector2.zero;
	bool xdoneR;
	bool xdoneL;
	bool jumpBool;
	
	float distR;
	float distL;
	float distY;

	float winningNumber;

	public bool swipe;
	public float speed;
	Vector2 direction;


	void Start () {

	}

	/// <summary>
	/// While AMRR is on, each tagged object hit is hidden and its effect replayed, and the state
	/// ends once AMRRcounter exceeds 4.
	/// </summary>
	void OnCollisionEnter (Collision col) {

		if (col.gameObject.tag == "Object" && AMRR) {
			col.gameObject.SetActive(false);
			// Toggling the particle object off and then on restarts it even if it is still
			// playing.
			AMRRParticles.SetActive(false);
			AMRRParticles.SetActive(true);
			audio.PlayOneShot(AMRRAud);

			AMRRcounter++;
			if(AMRRcounter > 4) {
				AMRROff();
			}
		}
	}




	/// <summary>
	/// Triggers are told apart by exact GameObject name, so an object with any other name matches
	/// none of these cases.
	/// </summary>
	void OnTriggerEnter (Collider col) {
		//Jumppad
		if (col.gameObject.name == "Jumppad") {
			audio.PlayOneShot(JumppadAud);
			jumpFlame.GetComponent<MeshRenderer>().enabled = true;
			// An upward speed of 75 beats a normal jump's 55, and bamSound makes airTimer run six
			// times as fast, so a pad launch reaches the heavy landing sound sooner.
			rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 75.0f, rigidbody.velocity.z );
			jumpGrounded = true;
			bamSound = true;
			Invoke("flameOff",0.1F);
		}

		//Coin
		if (col.gameObject.name == "Coin") {
			audio.PlayOneShot(CoinAud);
			coinParticles.SetActive(false);
			coinParticles.SetActive(true);
			col.gameObject.SetActive(false);
			coins++;
			// With coinDouble set, each coin counts 2.
			if(coinDouble){coins++;}
		}

		//Water
		if (col.gameObject.name == "Water") {
			audio.PlayOneShot(WaterAud);
			waterParticles.SetActive(false);
			waterParticles.SetActive(true);

		}

		//Lava
		if (col.gameObject.name == "Lava") {
			audio.PlayOneShot(LavaAud);
			deadCollider.GetComponent<DeadColliderPlayer>().collided();
		}

		//Switch
		if (col.gameObject.name == "Switch") {
			audio.PlayOneShot(SwitchAud);
			col.gameObject.GetComponent<Switch>().switchOn();
		}

		//Dust
		if (col.gameObject.name == "Dust") {
			audio.PlayOneShot(CoinAud);
			Destroy(col.gameObject);
			Dust.SetActive(true);

		}
	}

	void swipeOn() {
		swipe = true;
	}
	
	void swipeOff() {
		swipe = false;
	}


	void OnEnable() {

		leftRight = 0.0F;
		// Re-enabling recentres the lane target, gives a small upward nudge and clears the coin
		// count.
		rigidbody.velocity = new Vector3 (rigidbody.velocity.x, 5F, rigidbody.velocity.z );

		coins = 0;

	}


	void flameOff() {
		jumpFlame.GetComponent<MeshRenderer>().enabled = false;
	}

	/// <summary>
	/// After either call, exactly one of the two dead colliders is active.
	/// </summary>
	public void AMRROn() {
		AMRR = true;
		deadColliderObj.SetActive(false);
		deadColliderAMRRObj.SetActive(true);
	}

	public void AMRROff() {
		AMRR = false;
		deadColliderAMRRObj.SetActive(false);
		deadColliderObj.SetActive(true);
	}

	void FixedUpdate() {
	
		// After a jump pad, airTimer gains 5x deltaTime here on top of the 1x below, and this
		// extra rate stops once airTimer reaches 3.
		if(bamSound) {
		airTimer += Time.deltaTime * 5F;
		}
		if(airTimer>= 3) {
			bamSound = false;
		}

		// Four downward rays of 2.25 units start at the corners (±0.8 on x, ±0.9 on z), and a hit
		// from any of them counts as grounded.
		Ray r=new Ray(transform.position+new Vector3(-0.8F,0F,0.9F),Vector3.down);
		Ray s=new Ray(transform.position+new Vector3(0.8F,0F,0.9F),Vector3.down);
		Ray t=new Ray(transform.position+new Vector3(-0.8F,0F,-0.9F),Vector3.down);
		Ray u=new Ray(transform.position+new Vector3(0.8F,0F,-0.9F),Vector3.down);
		if(Physics.Raycast(r,2.25F)||Physics.Raycast(s,2.25F)||Physics.Raycast(t,2.25F)||Physics.Raycast(u,2.25F)){
			grounded = true;
			// The landing sound depends on airTimer: 3 or more plays Bam, 0.2 up to 3 plays Poof,
			// and above 0.1 but under 0.2 plays Plof. For example, 0.5 s airborne without a pad
			// gives 0.5 and Poof, while 0.5 s after a pad gives 3.0 and Bam.
			if(airTimer >= 3) {
				audio.PlayOneShot(Bam);
				bamTimer = false;
				}
			if(airTimer >= 0.2F && airTimer < 3) {
				audio.PlayOneShot(Poof);
				bamTimer = false;
			}
			
			if(airTimer > 0.1F && airTimer < 0.2F) {
				audio.PlayOneShot(Plof);
				bamTimer = false;
			}
			
			else {
				bamTimer = false;
			}
		}

		else {
			grounded = false;
			bamTimer = true;
		}

		// Every grounded step resets airTimer to 0, so it only measures the current airborne
		// spell.
		if(bamTimer == true) {
			airTimer += Time.deltaTime * 1;
		}

		else {
			airTimer = 0;
		}
		


		RaycastHit boostHit;
		Ray z=new Ray(transform.position,Vector3.down);
		
		if(Physics.Raycast(z,out boostHit,2.25F)) {
			if(boostHit.collider.tag == "Booster") {
				// The boost clip starts only on the step the player first moves onto a booster,
				// not on every step spent there.
				if(boostFalse == true) {
					
					audio1.Play();
				}
				boostFalse = false;
				boostOn = true;
				playerParent.GetComponent<PlayerScript>().boostPlayer = true;
			}
			else
			{
				boostFalse = true;
				audio1.Stop();
			}
		}
		
		else{
			//Boost
			boostFalse = true;
			audio1.Stop();
		}
		// boostOn makes sure boostPlayer is turned off once after leaving a booster.
		if(boostFalse == true && boostOn == true) {
			playerParent.GetComponent<PlayerScript>().boostPlayer = false;
			boostOn = false;
		}
		
		// Each step closes a 7*deltaTime share of the remaining x gap, while y and z stay under
		// physics.
		Vector3 temp = new Vector3(newPos1, transform.position.y, transform.position.z);
		transform.position = Vector3.Lerp(transform.position, temp, 7 * Time.deltaTime);

		// The two nested checks hold together only when x equals newPos1 exactly.
		if(transform.position.x <= newPos1) {
				if(transform.position.x >= newPos1) {
				lerpTime = false;
				}
		}




		// The x terms cancel, so the target is simply leftRight: one of -15, -7.5, 0, 7.5 or 15.
		newPos1 = transform.position.x + leftRight + (0 - transform.position.x);


		
		
		
		RaycastHit shadowHit;
		Ray shadowRay=new Ray(new Vector3(transform.position.x,transform.position.y,transform.position.z),Vector3.down);
		if(Physics.Raycast(shadowRay,out shadowHit,15)) {
			shadowRender = true;
			// This is the height of the surface below, used while shadowRender is true; with no
			// hit within 15 units, the shadow is hidden.
			shadowDistance = transform.position.y - shadowHit.distance;
			
		}
		else{
			shadowRender = false;
		}

		
		// Once airTimer passes 0.1 after a jump, grounded is cleared for the rest of this step.
		if(jumpGrounded && airTimer > 0.1F) {
						jumpGrounded = false;
						grounded = false;
				}

		// horiAxis latches after a lane move, so a held direction moves only one lane until the
		// axis returns within ±0.5.
		if(Input.GetAxisRaw("Horizontal")<0.5F && Input.GetAxisRaw("Horizontal")>-0.5F){
			horiAxis = false;
		}

		if(Input.GetAxisRaw("Horizontal")>0.5F && horiAxis == false){
			right ();
		}
		if(Input.GetAxisRaw("Horizontal")<-0.5F && horiAxis == false){
			left();
		}
		// canJump latches in the same way and is re-armed when the axis drops below 0.5.
		if(Input.GetAxis("Jump")>0 && canJump == false) {
			jump ();
			canJump = true;
		}
		if(Input.GetAxis("Jump")<0.5F) {
			canJump = false;
		}

	



	}


	void Update() {

		//Swipe control
		if (swipe == true) {

			if (Input.touchCount > 0)
			{
				// Only the first touch is tracked.
				Touch touch = Input.touches[0];
				switch (touch.phase) {
				// A new touch arms all three gestures; whichever threshold is crossed first fires
				// and disarms the rest until the next touch begins.
				case TouchPhase.Began:
					startPos = touch.position;
					xdoneR = true;
					xdoneL = true;
					jumpBool = true;
				break;
					



				
				// Horizontal moves are tested before the jump, so a diagonal swipe past both
				// thresholds in one event changes lane instead of jumping.
				case TouchPhase.Moved:
					direction = touch.deltaPosition.normalized;

						//Speed
					speed = touch.deltaPosition.magnitude / touch.deltaTime;
					
					
					//Right
					if (touch.position.x - startPos.x > 25F && xdoneR==true)
					{

						right();

						xdoneR = false;
						xdoneL = false;
						jumpBool = false;
					}
					
					//Left
					if (touch.position.x - startPos.x < -25F && xdoneL==true) {
						left();

						xdoneR = false;
						xdoneL = false;
						jumpBool = false;
					}

					//Jump
					if (touch.position.y - startPos.y > 10F && jumpBool==true)
					{
						
						jump();
						
						//reset
						xdoneR = false;
						xdoneL = false;
						jumpBool = false;

					}

					break;



				default:
					break;

				}
			}


		}

	}



	public void right() {
		// leftRight can rise to at most 15: from 7.5 one more step reaches 15, and after that
		// calls do nothing and play no sound.
		if(leftRight<15) {
			leftRight = leftRight + 7.5F;
			audio.PlayOneShot(SideAud);	
			horiAxis = true;
		}
	}


	public void left() {
		if(leftRight>-15) {
			leftRight = leftRight - 7.5F;
			audio.PlayOneShot(SideAud);
			horiAxis = true;
		}
	}
	

	public void jump () {
		// Clearing grounded at once blocks a second jump before the next FixedUpdate raycast.
		if(grounded) {
			grounded = false;
			
			jumpFlame.GetComponent<MeshRenderer>().enabled = true;
			
			
			audio.PlayOneShot(JumpAud);
			rigidbody.velocity = new Vector3 (rigidbody.velocity.x, SpeedY, rigidbody.velocity.z );
			jumpGrounded = true;
			// Invoke finds flameOff by its name, so renaming that method stops the flame from
			// being hidden.
			Invoke("flameOff",0.1F);
		}
	}


}
