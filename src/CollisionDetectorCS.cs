/*
 * Tracks damage to the player object and reacts to everything it touches. OnCollisionEnter drives
 * most of it: an "Opponent" or "Bullet" hit raises CarHitValue and shrinks the health bar, while
 * tagged pickups are destroyed and then bump PlayerPrefs counters, refill fuel or restore health.
 * Update reads CarHitValue every frame to pick a smoke trail and set the low-health audio and
 * flag. When hits reach the maximum, a crash sequence runs once, driven by timed Invoke calls to
 * LerpFalse and StopRigidBody. OnRevive then resets that state and puts the object back in its
 * lane.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollisionDetectorCS : MonoBehaviour {

	/// <summary>
	/// Count of hits taken. Hits stop adding at MaxCarHitValue, health pickups lower it, and
	/// OnRevive sets it back to 0.
	/// </summary>
	public int CarHitValue;
	/// <summary>
	/// Also sets the health bar step: each hit removes 1/MaxCarHitValue of the fill, which is 0.1
	/// with the default of 10.
	/// </summary>
	public int MaxCarHitValue = 10;	

    public hoMove ParentMover;
	public ObjectFollowCS ParentFollower;
	public GameObject CrashCamera;

	/// <summary>
	/// While true, Update adds yaw torque every frame. The crash branch sets it, and LerpFalse
	/// clears it 1.5 s later.
	/// </summary>
	private bool LerpCar;
	/// <summary>
	/// Picks the direction and size of the crash spin, from 1 to 4, chosen at random when the crash
	/// starts.
	/// </summary>
	private int Temp;
	public Game_Manager_CS GMCS;
	public PlayerCarAI_CS PCAI;
	/// <summary>
	/// Local pose recorded in Start. OnRevive restores the rotation and uses this position as the
	/// base for the middle lane.
	/// </summary>
	private Vector3 OrignalPosition;
	private Vector3 OrignalRotation;


	private Vector3 CrashRotation1 = new Vector3(0.0f,10.0f,0.0f);
	private Vector3 CrashRotation2 = new Vector3(0.0f,-10.0f,0.0f);

	public Image HealthBarImg;
	
	public GameObject SmokeTrail1;
	public GameObject SmokeTrail2;
	public GameObject SmokeTrail3;
	public GameObject SmokeTrail4;	
	public GameObject SmokeTrail5;
	
	public Transform MainCamera;


	public GameObject LowHealthBeepAudio;
	public GameObject LowHealthAudio;
	public GameObject CarSkidMarks;

	public AudioClip FirstHitSound;
	public AudioClip FirstHitSound2;
	public AudioClip FirstHitSound3;
	public AudioClip FirstHitSound4;
	public AudioClip FirstHitSound5;
	public AudioClip CarSkidSound;
	public AudioClip CarSkidSound2;	
	
	public GameObject CashPickupSound;
	public GameObject HealthPickupSound;
	public GameObject FuelPickupSound;
	public GameObject FuelPickupSound2;
	public GameObject HealthPickupSound2;

	public GameObject BoostPickupSound;
	public GameObject MotionPickupSound;
	public GameObject RevivePickupSound;
	
	public GameObject BoostPlus1Obj;
	public GameObject MotionPlus1Obj;
	
	public GameObject CarHitEffect;
	public GameObject CarHitEffect2;

	public PlayerFuelManagerCS PFMCS;


	private string Status = "no value";
	/// <summary>
	/// Guards the crash branch so it runs a single time per life; OnRevive clears it.
	/// </summary>
	private bool once;
	public ShakerCS SCS;
	/// <summary>
	/// Hides the crash camera, skid marks and +1 markers, and records the starting pose before any
	/// collision can move the object.
	/// </summary>
	void Start () {
		CrashCamera.SetActive(false);
		CarSkidMarks.SetActive(false);
		OrignalPosition = transform.localPosition;
		OrignalRotation = transform.localEulerAngles;
		
		MotionPlus1Obj.SetActive(false);
		BoostPlus1Obj.SetActive(false);	

	}
	
	// Update is called once per frame
	void Update () {	
		
		
		// The trail is chosen from the hits remaining (MaxCarHitValue - CarHitValue). At or past
		// the limit only trail 1 shows. With 1 left, trails 1 and 5 show and low-health audio
		// plays. With 2, 3 or 4 left, trail 4, 3 or 2 shows alone. With 5 or more left, none show.
		// Example: with a max of 10 and 7 hits, 3 remain, so only trail 3 is on.
		if(CarHitValue>= MaxCarHitValue){
			SmokeTrail1.SetActive(true);
			SmokeTrail2.SetActive(false);
			SmokeTrail3.SetActive(false);
			SmokeTrail4.SetActive(false);
			SmokeTrail5.SetActive(false);		
			PlayerPrefs.SetInt("LOW_HEALTH",0);
			if(PlayerPrefs.GetInt("SOUND",0)==1){			
				LowHealthBeepAudio.SetActive(false);				
			}

		}
		else if(MaxCarHitValue - CarHitValue ==1)
		{ 
			SmokeTrail1.SetActive(true);
			SmokeTrail2.SetActive(false);
			SmokeTrail3.SetActive(false);
			SmokeTrail4.SetActive(false);
			SmokeTrail5.SetActive(true);

			// LOW_HEALTH is rewritten every frame and is 1 only when exactly one hit remains. The
			// audio objects are toggled only when SOUND is 1.
			PlayerPrefs.SetInt("LOW_HEALTH",1);
			if(PlayerPrefs.GetInt("SOUND",0)==1){				
				LowHealthAudio.SetActive(true);
				LowHealthBeepAudio.SetActive(true);
			}
		}
		else if(MaxCarHitValue - CarHitValue ==2)
		{ 
			SmokeTrail1.SetActive(false);
			SmokeTrail2.SetActive(false);
			SmokeTrail3.SetActive(false);
			SmokeTrail4.SetActive(true);
			SmokeTrail5.SetActive(false);			
			PlayerPrefs.SetInt("LOW_HEALTH",0);
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				LowHealthAudio.SetActive(false);
				LowHealthBeepAudio.SetActive(false);
			}
		}
		else if(MaxCarHitValue - CarHitValue ==3)
		{ 
			SmokeTrail1.SetActive(false);
			SmokeTrail2.SetActive(false);
			SmokeTrail3.SetActive(true);
			SmokeTrail4.SetActive(false);
			SmokeTrail5.SetActive(false);			
			PlayerPrefs.SetInt("LOW_HEALTH",0);
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				LowHealthAudio.SetActive(false);
				LowHealthBeepAudio.SetActive(false);
			}
		}	
		else if(MaxCarHitValue - CarHitValue ==4)
		{ 
			SmokeTrail1.SetActive(false);
			SmokeTrail2.SetActive(true);
			SmokeTrail3.SetActive(false);
			SmokeTrail4.SetActive(false);
			SmokeTrail5.SetActive(false);
			PlayerPrefs.SetInt("LOW_HEALTH",0);
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				LowHealthAudio.SetActive(false);
				LowHealthBeepAudio.SetActive(false);
			}
		}	
		else if(MaxCarHitValue - CarHitValue >= 5)
		{ 
			SmokeTrail1.SetActive(false);
			SmokeTrail2.SetActive(false);
			SmokeTrail3.SetActive(false);
			SmokeTrail4.SetActive(false);
			SmokeTrail5.SetActive(false);
			PlayerPrefs.SetInt("LOW_HEALTH",0);
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				LowHealthAudio.SetActive(false);
				LowHealthBeepAudio.SetActive(false);
			}
		}

		// Temp 1 and 4 spin about y one way (+100, +120), and 2 and 3 the other way (-100, -120).
		// A Temp of 0 adds nothing.
		if(LerpCar==true)
		{
		if(Temp == 1)
			GetComponent<Rigidbody>().AddTorque(0,100,0);
			
		else if(Temp ==2)
			GetComponent<Rigidbody>().AddTorque(0,-100,0);
		else if(Temp ==3)
			GetComponent<Rigidbody>().AddTorque(0,-120,0);
		else if(Temp ==4)
			GetComponent<Rigidbody>().AddTorque(0,120,0);
		
		}

		
	}

	/// <summary>
	/// Invoke targets from OnCollisionEnter; each one switches its sound object off after the delay
	/// given there.
	/// </summary>
	void DisableFuelPickup(){
		FuelPickupSound.active=false;
	}
	void DisableFuelPickup2(){
		FuelPickupSound2.active=false;
	}

	void DisableCashPickup(){
		CashPickupSound.active=false;
	}

	void DisableHealthPickup(){
		HealthPickupSound.active=false;
	}
	void DisableHealthPickup2(){
		HealthPickupSound2.active=false;
	}
	void DisableBoostPickup(){
		BoostPickupSound.active=false;
	}
	void DisableMotionPickup(){
		MotionPickupSound.active=false;
	}
	/// <summary>
	/// Runs 2 s after a motion pickup. It adds one to the stored count and resets SLOW_AUDIO_ONCE
	/// to 0.
	/// </summary>
	void IncreaseSlowMotionPickup()
	{
		PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS",PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS",0)+1);	
		PlayerPrefs.SetInt("SLOW_AUDIO_ONCE",0);	
	}
	void IncreaseBoostPickup()
	{
		PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS",PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS",0)+1);	
		PlayerPrefs.SetInt("BOOST_AUDIO_ONCE",0);	
	}
	/// <summary>
	/// Runs for every physics step that an opponent stays in contact. It spawns both hit effects at
	/// the first contact point, with their up axis turned to the contact normal. It does nothing
	/// while time is paused or the start-up animation flag is set.
	/// </summary>
	void OnCollisionStay (Collision obj)
	{	
		
		if(obj.collider.gameObject.tag == "Opponent" && Time.timeScale !=0 && PlayerPrefs.GetInt("Playing_Start_Up_Animation",0)==0)
		{
			
			ContactPoint contact = obj.contacts[0];
			Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 pos = contact.point;
			Instantiate(CarHitEffect, pos, rot);
			Instantiate(CarHitEffect2, pos, rot);			
		}
		
		 
	}

	/// <summary>
	/// ColUp and ColDown raise the box collider's center for a jump and lower it afterwards; x and
	/// z stay at 0 and 0.35.
	/// </summary>
	void ColUp(){
		gameObject.GetComponent<BoxCollider>().center =new Vector3(0,4.25f,0.35f);
	}
	void ColDown(){
		gameObject.GetComponent<BoxCollider>().center =new Vector3(0,1.5f,0.35f);
	}
	/// <summary>
	/// Restores normal time, crossfades the "marine"-tagged animation back to Run, and lowers the
	/// collider 0.08 s later.
	/// </summary>
	void RunAgain(){
		Time.timeScale =1;
		GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>().CrossFade("Run",0.01f);
		Invoke("ColDown",0.08f);
	}
	/// <summary>
	/// Slows time to 0.55, raises the collider and plays Jump once at 0.75 speed. Invoke delays run
	/// on scaled time, so the 0.9 s RunAgain delay lasts about 0.9/0.55 ≈ 1.64 real seconds.
	/// </summary>
	public void Jump(){
		
		Time.timeScale =0.55f;

		Invoke("ColUp",0.15f);
		GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>()["Jump"].speed = 0.75f;
		GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>()["Jump"].wrapMode = WrapMode.Once;
		GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>().CrossFade("Jump",0.01f);

		Invoke("RunAgain",0.9f);
	}
	void OnCollisionEnter (Collision obj)
	{	
		
		// Any opponent contact plays this animation, even during the start-up animation, and the
		// RunAgain call 0.3 s later resets timeScale to 1.
		if(obj.collider.gameObject.tag == "Opponent" )
		{
			GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>()["Take 0010"].speed = 1.6f;
			GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>()["Take 0010"].wrapMode = WrapMode.Once;
			GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>().CrossFade("Take 0010",0.01f);
			Invoke("RunAgain",0.3f);
		}
	 if(obj.collider.gameObject.tag == "Opponent" && PlayerPrefs.GetInt("Playing_Start_Up_Animation",0)==0)
	 { 
		
			// No damage is scored while MOTION_BLUR is nonzero or in Level_Tutorial. The fill
			// decrease sits outside the cap check; Image clamps fillAmount to the range 0 to 1.
			if(PlayerPrefs.GetInt("MOTION_BLUR",0)==0 && Application.loadedLevelName!="Level_Tutorial")
			{				
			if(CarHitValue< MaxCarHitValue){
			CarHitValue++;
			}
			
			HealthBarImg.fillAmount -=(1.0f/MaxCarHitValue)*1;
			}

			switch(PCAI.CarLane)
			{
			case (-1):
				if(PlayerPrefs.GetInt("SOUND",0)==1){

				}
				break;
			case (0):
				if(PlayerPrefs.GetInt("SOUND",0)==1){
	
				}
				break;
			case (1):
				if(PlayerPrefs.GetInt("SOUND",0)==1){

				}
				break;

			}	
		 
		 SCS.shake = 0.6f;
			
		 	// The crash starts once hits reach the max and no revive screen is up. It stops
		 	// following, makes the rigidbody non-kinematic so forces act, then pushes the object
		 	// forward and spins it. It also shows the crash camera and skid marks, sends
		 	// OnPlayerCrash to the opponent and records "Destroyed" as the failure reason.
		 	if(CarHitValue >= MaxCarHitValue && GMCS.Revive_Screen==false && once!=true ){
			 	once =true;
				print ("crash now");		
  				ParentFollower.enabled = false;
	     		GetComponent<Rigidbody>().isKinematic = false;
				GetComponent<Rigidbody>().AddForce(transform.forward*200000);
				GetComponent<Rigidbody>().AddTorque(100,2000,100);
				CrashCamera.SetActive(true);
						
				CarSkidMarks.active=true;
				
				if(PlayerPrefs.GetInt("SOUND",0)==1){
				}
				obj.collider.gameObject.SendMessage("OnPlayerCrash",SendMessageOptions.DontRequireReceiver);
				PlayerPrefs.SetString ("LEVEL_FAILED_REASON","Destroyed");
							
				LerpCar =true;	
					
				// With int bounds, Random.Range excludes the upper bound, so it yields 1 to 4.
				switch (Random.Range(1, 5))
				{
				case 1:
					Temp =1;
					break;
				case 2:
					Temp =2;
				    break;
			    case 3:
					Temp =3;
				    break;
				case 4:
					Temp =4;
				    break;
				default:
					break;
				}				
				// The spin torque stops at 1.5 s. At 3 s, StopRigidBody puts the body to sleep and
				// asks GMCS to show the revive objects.
				Invoke("LerpFalse",1.5f);		
				Invoke("StopRigidBody",3.0f);
		 	}
			
			else if(CarHitValue < MaxCarHitValue)
			{
				// Hits below the max only send OnPlayerHit; the opponent does not need a receiver.
				obj.collider.gameObject.SendMessage("OnPlayerHit",SendMessageOptions.DontRequireReceiver);				
			}
	 }
		
		else if(obj.collider.gameObject.tag=="FuelPickUp")
		{
			Destroy(obj.collider.gameObject,0.01f);	
			PFMCS.REFILL = true;
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				FuelPickupSound.active=true;
				Invoke("DisableFuelPickup",1.2f);
			}
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				FuelPickupSound2.active=true;
				Invoke("DisableFuelPickup2",1.6f);
			}
		}
		else if(obj.collider.gameObject.tag =="CashPickUp")
		{
			// Adds 10 to CURRENT_CASH and gives the pickup an upward speed, then destroys it after
			// 1 s so it visibly rises first.
			PlayerPrefs.SetInt("CURRENT_CASH",PlayerPrefs.GetInt("CURRENT_CASH",0)+10);
			obj.collider.gameObject.GetComponent<translatee>().TranslationSpeedY = 2;
			Destroy(obj.collider.gameObject,1);

			if(PlayerPrefs.GetInt("SOUND",0)==1){
				CashPickupSound.active=true;
				Invoke("DisableCashPickup",0.12f);	
			}
			

		}
		else if(obj.collider.gameObject.tag =="HealthPickUp")
		{
			Destroy(obj.collider.gameObject,0.01f);
			print("Health PickUp");
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				HealthPickupSound.active=true;
				Invoke("DisableHealthPickup",1.66f);
			}
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				HealthPickupSound2.active=true;
				Invoke("DisableHealthPickup2",1.6f);
			}
			// With a max of 10 the threshold is 0.9. At fill 0.6 the bar goes to 0.7 and one hit
			// is removed. At 0.95 the bar snaps to 1 and hits reset to 0.
			if(HealthBarImg.fillAmount < (1.0-((1.0f/MaxCarHitValue)*1))){
				HealthBarImg.fillAmount +=(1.0f/MaxCarHitValue)*1;
				CarHitValue--;
			}
			else if(HealthBarImg.fillAmount >= (1.0-((1.0f/MaxCarHitValue)*1))){
				HealthBarImg.fillAmount = 1;
				CarHitValue = 0;

			}
		}
		else if(obj.collider.gameObject.tag =="BoostPickUp")
		{
			Destroy(obj.collider.gameObject,0.01f);
			print("Boost PickUp");
			// The +1 marker is shown here but not hidden. The counter rises 0.5 s later in
			// IncreaseBoostPickup.
			BoostPlus1Obj.SetActive(true);
			Invoke ("IncreaseBoostPickup",0.5f);
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				BoostPickupSound.active=true;
				Invoke("DisableBoostPickup",2.0f);
			}
		}
		else if(obj.collider.gameObject.tag =="MotionPickUp")
		{
			Destroy(obj.collider.gameObject,0.01f);
			print("Motion PickUp");
			MotionPlus1Obj.SetActive(true);
			Invoke ("IncreaseSlowMotionPickup",2.0f);
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				MotionPickupSound.active=true;
				Invoke("DisableMotionPickup",2.0f);
			}
		}
		else if(obj.collider.gameObject.tag =="RevivePickUp")
		{
			Destroy(obj.collider.gameObject,0.01f);
			print("Revive PickUp");
			PlayerPrefs.SetInt("REVIVE_PICKUP_NUMBERS",PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS",0)+1);	
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				// Switching the object off first makes it go through activation again, even if it
				// is still active from an earlier pickup.
				RevivePickupSound.active=false;
				RevivePickupSound.active=true;
					
			}
		}
		else if(obj.collider.gameObject.tag =="RocketPickUp")
		{
			Destroy(obj.collider.gameObject,0.01f);
			print("Revive PickUp");
			// Rocket pickups add one to RocketRemain and reuse the revive sound object.
			PlayerPrefs.SetInt("RocketRemain",PlayerPrefs.GetInt("RocketRemain",0)+1);	
			if(PlayerPrefs.GetInt("SOUND",0)==1){
				RevivePickupSound.active=false;
				RevivePickupSound.active=true;
					
			}
		}

		else if(obj.collider.gameObject.tag == "Bullet")
		{
			
			// Bullets ignore MOTION_BLUR, the level and the start-up flag. They cannot start the
			// crash sequence; that is checked only on an opponent collision.
			if(CarHitValue< MaxCarHitValue){
			CarHitValue++;
			}
			HealthBarImg.fillAmount -=(1.0f/MaxCarHitValue)*1;
		}
	}

	/// <summary>
	/// Plays a clip from a temporary object that is destroyed 0.1 s after the clip ends.
	/// spatialBlend 0 makes playback non-positional, so pos does not change what is heard.
	/// </summary>
	AudioSource PlayClipAt(AudioClip clip, Vector3 pos, float vol  ){
		GameObject temp = new GameObject("TempAudio");
		temp.transform.position = pos;
		AudioSource aSource=temp.AddComponent<AudioSource>();
		aSource.clip=clip;  
		aSource.pitch =1.1f;
		aSource.volume =vol;
		aSource.rolloffMode =AudioRolloffMode.Custom;
		aSource.spatialBlend = 0;
		aSource.spread = 0;
		aSource.maxDistance = 15000;
		aSource.Play();
		Destroy(temp, clip.length+0.1f);
		return aSource;

		}



	void LerpFalse(){
		LerpCar =false;
	}
	void StopRigidBody(){
		GetComponent<Rigidbody>().Sleep();
		GMCS.ShowReviveObjects();
	}
	public void DisableCrashCamera(){
		CrashCamera.SetActive(false);
	}
	void OnGUIs(){
		GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.2F ,200,40),"CDCS :"+Status);				
	}
	/// <summary>
	/// Undoes the crash: the follower is re-enabled, the rigidbody is kinematic again and health is
	/// full. once and the hit count are cleared, the failure reason is reset, and the crash camera
	/// turns off after 0.1 s.
	/// </summary>
	public void OnRevive(){
		Status ="CD OnRevive";
		once = false;		
		ParentFollower.enabled = true;
     	GetComponent<Rigidbody>().isKinematic = true;	
		HealthBarImg.fillAmount = 1;
		Invoke ("DisableCrashCamera",0.1f);
		PlayerPrefs.SetString ("LEVEL_FAILED_REASON","No Reason");
		CarHitValue  =0;
		CarSkidMarks.SetActive(false);

		
		// Lanes -1, 0 and 1 map to x offsets of -4.7, 0 and +4.7 from the recorded position. Any
		// other lane value leaves the position as it is, though the rotation still resets.
		if(PCAI.CarLane ==-1)
		{
			transform.localPosition = (OrignalPosition + new Vector3(-4.7f,0,0));	
		}
		else if(PCAI.CarLane ==0)
		{
			transform.localPosition = OrignalPosition + new Vector3(0,0,0);
			
		}
		else if(PCAI.CarLane ==1)
		{
			transform.localPosition = OrignalPosition + new Vector3(4.7f,0,0);
		}

		transform.localEulerAngles = OrignalRotation;
		
		}
}
