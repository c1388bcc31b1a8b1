/*
 * Runs a race level's in-game flow: six screens, shooting, rockets and scene loading. Each Show
 * method sets exactly one screen flag true, activates the matching root object, sets
 * Time.timeScale and writes IS_PAUSED, which OpenInAppInGamePlay checks. Every frame, Update looks
 * up any missing references by tag, handles Escape, shows loading progress, drives hold-to-fire
 * against a fill gauge, and shows the rocket button only while the stored RocketRemain count is
 * above zero. Start seeds that count through RocketManager, and LaunchRocket spends it.
 */
using UnityEngine; 
using System.Collections; 
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Game_Manager_CS : MonoBehaviour { 

	void Awake ()
	{
		
	}
	
	public GameObject player;
	public int shootCount; 
	public int totalShoots = 5; 
	/// <summary>
	/// Its Image fillAmount is the fire gauge. Firing drains it, Reload refills it, and the
	/// parent's Button is disabled when the gauge is empty and re-enabled when it is full.
	/// </summary>
	public GameObject shootSlider; 
	public bool shooting = false; 
	public WeaponController wController; 
	public PlayerCarAI_CS pCarAiCS; 
	public GameObject rocketBTN; 
	public GameObject PlayScreenObjects; 
	public GameObject PauseScreenObjects; 
	public GameObject LevelCompleteObjects; 
	public GameObject LevelFailedObjects; 
	public GameObject ReviveObjects; 
	public GameObject InAppObjects; 
	public GameObject explosion; 
	public GameObject[] opponents; 
	public int minDistIndex; 
	public Transform[] bulletToLook; 
	public GameObject vehicle1;
	public GameObject boostParticlesR;
	public GameObject boostParticlesL;
	public GameObject boostParticlesRed;

	/// <summary>
	/// Only one of these flags is true after any Show call. The Escape handling in Update reads
	/// them to decide where to go.
	/// </summary>
	public bool Play_Screen = false; 
	public bool Pause_Screen = false; 
	public bool Level_Complete_Screen = false; 
	public bool Level_Failed_Screen = false; 
	public bool  Revive_Screen = false; 
	public bool In_App_Screen = false; 

	/// <summary>
	/// Non-null from LoadLevelAsyn until Update sees the load finish.
	/// </summary>
	AsyncOperation loading_obj; 
	public UnityEngine.UI.Text LoadingText; 
	public GameObject LoadingObjects;

	/// <summary>
	/// p, l and f are zero until the pause, level-complete and level-failed screens first open.
	/// This limits each of those ads to one showing per component lifetime.
	/// </summary>
	int p;
	int l;
	int f;
	int inApp;
		
	void Start()
	{
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		// Requests an interstitial on the object named adMob. AdmOB later calls ShowInterstitial
		// on that same component.
		GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
			
			boostParticlesRed.SetActive (false);
			// Keeps the device screen on during play.
			Screen.sleepTimeout= SleepTimeout.NeverSleep; 
			ShowPlayScreenObjects ();
			// Cash for the run starts at 0 each time this scene starts.
			PlayerPrefs.SetInt ("CURRENT_CASH", 0); 
			// Sets RocketRemain before the button lookup, so the Update check further down sees
			// this level's count.
			RocketManager ();
			rocketBTN = GameObject.FindGameObjectWithTag ("RocketLauncher"); 
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
	} 
	 
	// Update is called once per frame
	void Update () 
	{
		if (!pCarAiCS) 
		{
			// Each lazy lookup repeats every frame until it finds something, which picks up
			// objects that appear after Start. This one needs player to have a parent.
			pCarAiCS = player.transform.parent.gameObject.GetComponent<PlayerCarAI_CS>();
		}
		
		if (!rocketBTN) 
		{
			rocketBTN = GameObject.FindGameObjectWithTag ("RocketLauncher"); 
		}
		
		if (!wController) 
		{
			wController = GameObject.FindGameObjectWithTag("HeadPart")?.GetComponent<WeaponController>(); 
		}
		
		if (!boostParticlesR) 
		{
			boostParticlesR = GameObject.FindGameObjectWithTag("BoostPartclesR");
			// The particles are hidden right after lookup, when found; once assigned, the field is
			// no longer null and the lookup stops.
			boostParticlesR?.SetActive(false);
		}
		
		if (!boostParticlesL) 
		{
			boostParticlesL = GameObject.FindGameObjectWithTag("BoostPartclesL");
			boostParticlesL?.SetActive(false);
		}
		
		// Escape toggles between play and pause and returns from the in-app screen to play. On the
		// complete, failed and revive screens it does nothing.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			if (Play_Screen) 
			{
				ShowPauseScreenObjects();
			} 
			
			else if (Pause_Screen) 
			{
				ShowPlayScreenObjects();
			}
			
			else if (In_App_Screen) {
				ShowPlayScreenObjects();
			}
		}
		
		
		if (loading_obj != null) {
			if (!loading_obj.isDone) {
				// Progress 0 to 1 is shown as a whole percent; for example, 0.456 becomes "45%".
				LoadingText.text = "" + ((int)(loading_obj.progress * 100)) + "%";
			} else {
				loading_obj = null;
			}
		}
		
		// While the button is held, weapon 0 is selected and fired every frame as long as the
		// gauge is above zero. The gauge drains by 0.3 per second of scaled time, so a full gauge
		// lasts about 3.3 seconds.
		if (shooting) {
			wController.CurrentWeapon = 0; 
			if (shootSlider.GetComponent<Image> ().fillAmount > 0) {
				Shoot ();
				shootSlider.GetComponent<Image> ().fillAmount -= 0.3f * Time.deltaTime; 
			} else {
				shootSlider.transform.parent.gameObject.GetComponent<Button> ().enabled = false; 
			}
		} else {
			// Each frame without shooting starts a new Reload. Refilling therefore begins half a
			// second after release and then adds about 0.15 per second, taking roughly 6.7 seconds
			// from empty to full.
			StartCoroutine (Reload ());
		}
		
		if (PlayerPrefs.GetInt("RocketRemain", 0) <= 0) 
		{
			rocketBTN.SetActive(false);
		} 	
		
		else 
		{
			rocketBTN.SetActive(true);
		}
		
	} 
	 
	 
	IEnumerator Reload()
	{
		yield return new WaitForSeconds(.5f); 
		shootSlider.GetComponent<Image>().fillAmount += .150f * Time.deltaTime; 
		if (shootSlider.GetComponent<Image>().fillAmount>= 1) 
		{
			shootSlider.transform.parent.gameObject.GetComponent<Button>().enabled = true; 
		}
	} 
	
	 
	/// <summary>
	/// Gives 5 rockets on Level1 and 1 on Level2 or Level3. Any other scene keeps whatever count
	/// was stored before.
	/// </summary>
	public void RocketManager()
	{
		if (Application.loadedLevelName == "Level1") 
		{
			PlayerPrefs.SetInt("RocketRemain", 5); 
		}  
		
		else if (Application.loadedLevelName == "Level2") 
		{
			PlayerPrefs.SetInt("RocketRemain", 1); 
		} 
		
		
		else if (Application.loadedLevelName == "Level3") 
		{
			PlayerPrefs.SetInt("RocketRemain", 1); 
		} 
	} 
	
	 
	public void ShowPlayScreenObjects()
	{
		// MOTION_BLUR takes precedence and gives normal speed. SLOW_EFFECT alone halves the time
		// scale.
		if (PlayerPrefs.GetInt("MOTION_BLUR",0) == 1) 
		{
			Time.timeScale = 1;
		} 
		
		else if (PlayerPrefs.GetInt("SLOW_EFFECT",0) == 1) 
		{
			Time.timeScale = 0.5f; 
		} 
		
		else 
		{ 
			Time.timeScale = 1;
		}
		
		// Zero here is what lets OpenInAppInGamePlay open the in-app screen. Every other Show
		// method writes 1.
		PlayerPrefs.SetInt("IS_PAUSED", 0); 
		Play_Screen = true; 
		Pause_Screen = false; 
		Level_Complete_Screen = false; 
		Level_Failed_Screen = false; 
		Revive_Screen = false; 
		In_App_Screen = false; 
		
		PlayScreenObjects.SetActive(true); 
		PauseScreenObjects.SetActive (false); 
		LevelCompleteObjects.SetActive (false); 
		LevelFailedObjects.SetActive(false); 
		ReviveObjects.SetActive(false); 
		InAppObjects.SetActive(false);
		
		if (PlayerPrefs.GetInt("CAN_SHOW_ADS",0) == 0)  
		{ 
		}
	} 
	
	 
	/// <summary>
	/// The interstitial shows only on the first pause. Time is then frozen.
	/// </summary>
	public void ShowPauseScreenObjects() { 
		if (p==0 ) {
			Heyzap.HZInterstitialAd.show();
			p++;
		}

		Time.timeScale = 0; 
		PlayerPrefs.SetInt("IS_PAUSED", 1); 

		Play_Screen = false;  
		Pause_Screen = true; 
		Level_Complete_Screen = false;  
		Level_Failed_Screen = false;  
		Revive_Screen = false;  
		In_App_Screen = false;  
		
		PlayScreenObjects.SetActive (false); 
		PauseScreenObjects.SetActive (true); 
		LevelCompleteObjects.SetActive (false); 
		LevelFailedObjects.SetActive (false); 
		ReviveObjects.SetActive(false); 
		InAppObjects.SetActive(false); 
		
		if (PlayerPrefs.GetInt("CAN_SHOW_ADS",0) == 0)  
		{ 
		}
		
	}
	/// <summary>
	/// Called through Invoke five seconds after the complete or failed screen opens, to freeze the
	/// scene.
	/// </summary>
	void time0(){
		Time.timeScale = 0;
		}
	 
	/// <summary>
	/// Time stays at normal speed for 5 seconds before time0 freezes it. On the first call, AdmOB's
	/// 2-second scaled wait therefore finishes before the freeze.
	/// </summary>
	public void ShowLevelCompleteObjects()
	{
		if (l==0) {
			StartCoroutine(AdmOB());
			
			l++;
		}

		Time.timeScale = 1;
		Invoke("time0",5f);
		PlayerPrefs.SetInt("IS_PAUSED", 1); 

		Play_Screen = false;  
		Pause_Screen = false;  
		Level_Complete_Screen = true; 
		Level_Failed_Screen = false; 
		Revive_Screen = false; 
		In_App_Screen = false; 
		
		PlayScreenObjects.SetActive (false); 
		PauseScreenObjects.SetActive (false); 
		LevelCompleteObjects.SetActive (true); 
		LevelFailedObjects.SetActive (false); 
		ReviveObjects.SetActive(false); 
		InAppObjects.SetActive(false); 
		
		if (PlayerPrefs.GetInt("CAN_SHOW_ADS",0) == 0) 
		{ 
		} 
		
		
		// Writes 1 under the key named after the next level; for example, finishing Level2 writes
		// IS_LEVEL3_LOCKED. Level5 or any other scene writes nothing.
		if (Application.loadedLevelName == "Level1") 
		{
			PlayerPrefs.SetInt ("IS_LEVEL2_LOCKED", 1); 
		} 
		else if (Application.loadedLevelName == "Level2") 
		{
			PlayerPrefs.SetInt ("IS_LEVEL3_LOCKED", 1); 
		} 
		else if (Application.loadedLevelName == "Level3") 
		{ 
			PlayerPrefs.SetInt ("IS_LEVEL4_LOCKED", 1); 
		} 
		else if (Application.loadedLevelName == "Level4") 
		{
			PlayerPrefs.SetInt ("IS_LEVEL5_LOCKED", 1); 
		}
	}
	 
	 
	/// <summary>
	/// Follows the same timing as level complete, but the first call shows its interstitial
	/// immediately.
	/// </summary>
	public void ShowLevelFailedObjects() 
	{
		Level_Failed_Screen = true; 
		
		if(f==0){
			
			Heyzap.HZInterstitialAd.show();
			f++;
		}


		Time.timeScale = 1;
		Invoke("time0",5f);
		PlayerPrefs.SetInt("IS_PAUSED", 1);

		Play_Screen = false;  
		Pause_Screen = false; 
		Level_Complete_Screen = false;
		Revive_Screen = false; 
		In_App_Screen = false; 
		
		PlayScreenObjects.SetActive (false); 
		PauseScreenObjects.SetActive (false); 
		LevelCompleteObjects.SetActive (false); 
		LevelFailedObjects.SetActive (true); 
		ReviveObjects.SetActive(false); 
		InAppObjects.SetActive(false); 

		if (PlayerPrefs.GetInt("CAN_SHOW_ADS",0) == 0)  
		{ 
		}
	} 
	IEnumerator AdmOB(){
		yield return new WaitForSeconds(2);
		GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}
	 
	/// <summary>
	/// Freezes time at once, with no ad and no delay.
	/// </summary>
	public void ShowReviveObjects() 
	{
		Time.timeScale = 0; 
		PlayerPrefs.SetInt("IS_PAUSED", 1); 

		Play_Screen = false; 
		Pause_Screen = false; 
		Level_Complete_Screen = false;  
		Level_Failed_Screen = false;  
		Revive_Screen = true;
		In_App_Screen = false; 
		
		PlayScreenObjects.SetActive (false); 
		PauseScreenObjects.SetActive (false); 
		LevelCompleteObjects.SetActive (false); 
		LevelFailedObjects.SetActive (false); 
		ReviveObjects.SetActive(true); 
		InAppObjects.SetActive(false); 

		if (PlayerPrefs.GetInt("CAN_SHOW_ADS",0) == 0) 
		{ 
		}
	} 
		public void OpenInAppInGamePlay()
		{
		if (inApp==0) {
			
			inApp++;
		}
			// Opens the in-app screen only when all four stored values are 0: no start-up
			// animation, neither effect, and not paused.
			if (PlayerPrefs.GetInt("Playing_Start_Up_Animation", 0) == 0) {
				if (PlayerPrefs.GetInt ("MOTION_BLUR", 0) == 0) {
					if (PlayerPrefs.GetInt ("SLOW_EFFECT", 0) == 0) {
						if(PlayerPrefs.GetInt("IS_PAUSED", 0) == 0) {
							ShowInAppObjects();
						}
						
					}
				}
			}
		}
	 
	public void ShowInAppObjects() 
	{
		Time.timeScale = 0;  
		PlayerPrefs.SetInt ("IS_PAUSED", 1); 

		Play_Screen = false;  
		Pause_Screen = false; 
		Level_Complete_Screen = false; 
		Level_Failed_Screen = false; 
		Revive_Screen = false; 
		In_App_Screen = true; 
		
		PlayScreenObjects.SetActive (false); 
		PauseScreenObjects.SetActive (false); 
		LevelCompleteObjects.SetActive (false); 
		LevelFailedObjects.SetActive (false); 
		ReviveObjects.SetActive(false); 
		InAppObjects.SetActive(true); 
		
		if (PlayerPrefs.GetInt("CAN_SHOW_ADS",0) == 0) 
		{ 
		}
	}  
	 
	/// <summary>
	/// Update reads loading_obj to show progress, so it must be set here.
	/// </summary>
	public void LoadLevelAsyn(string name) 
	{ 
		loading_obj = Application.LoadLevelAsync(name);
		LoadingObjects.active = true;
	}
	
	/// <summary>
	/// These pass fixed scene names, which must match the scenes in the build.
	/// </summary>
	public void LoadLevelSelectionScene() 
	{
		LoadLevelAsyn ("LevelSelection"); 
	}
	
	public void LoadMenuScene() 
	{
		LoadLevelAsyn ("Menu"); 
	} 
	
	public void LoadLevel1() 
	{
		LoadLevelAsyn ("Level1"); 
	} 
	
	public void LoadLevel2() 
	{
		LoadLevelAsyn ("Level2");
	}
	
	public void LoadLevel3() 
	{
		LoadLevelAsyn ("Level3"); 
	}
	
	public void LoadLevel4() 
	{
		LoadLevelAsyn ("Level4"); 
	}
	
	public void LoadLevel5() 
	{
		LoadLevelAsyn ("Level5"); 
	} 
	
	public void Shoot() 
	{
		wController.LaunchWeapon(); 
	} 
	
	/// <summary>
	/// The down and up handlers only toggle the shooting flag; Update does the firing.
	/// </summary>
	public void OnShootBtnDown() 
	{
		shooting = true; 
	} 
	
	public void OnShootBtnUp() 
	{
		shooting = false; 
	} 
	
	/// <summary>
	/// Only acts once a WeaponController has been found. The count drops by one but not below zero:
	/// 5 becomes 4, and 1 or 0 becomes 0. Weapon 1 is fired, but holding the shoot button sets the
	/// weapon back to 0 on the next frame.
	/// </summary>
	public void LaunchRocket() 
	{
		if (wController)  
		{
			if (PlayerPrefs.GetInt("RocketRemain", 0)-1 > 0) 
			{
				PlayerPrefs.SetInt ("RocketRemain", PlayerPrefs.GetInt ("RocketRemain", 0) - 1); 
			} 
			
			else 
			{
				PlayerPrefs.SetInt ("RocketRemain", 0); 
			}
			
			wController.CurrentWeapon = 1; 
			Shoot ();  
		}
	}
	
	
}
