/*
 * Drives the main menu: it switches between the main, shop and quit panels, lets the player browse
 * five bikes, buy locked ones with cash or unlock them with a rewarded video, and keeps cash,
 * sound and bike choice in PlayerPrefs. Awake writes the first-run prefs, then Start builds the
 * first panel and bike view and prepares the interstitial and rewarded ads. The panel booleans and
 * CurrentActiveBike are shared state. Update reads the booleans for the escape key, and the
 * purchase and reward handlers read CurrentActiveBike to decide which bike to unlock. Each
 * EnableBikeN call updates that index, the visible model, stats, lock text and buttons together.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Game_Manager_Main_Menu_New : MonoBehaviour 
{
	/// <summary>
	/// Cached in Start; PlayRewardedVideoForRobots checks IsLoaded on it and subscribes the robot
	/// handlers to its events.
	/// </summary>
	private RewardBasedVideoAd rewardBasedVideo;

	/// <summary>
	/// sorryText flashes when a cash video cannot show, sorryText2 when a bike-unlock video cannot
	/// show; sorryOff and sorryOff2 hide them 0.75 s later.
	/// </summary>
	public GameObject sorryText;
	public GameObject sorryText2;
	public GameObject MainObjects;
	public GameObject ShopObjects;
	public GameObject QuitObjects;
	public GameObject GiftBtn;

	public Image SoundButtonImage;
	public Sprite SoundOnSprite;
	public Sprite SoundOffSprite;

	/// <summary>
	/// These mirror which panel is on: SMO, Sp and ShowQuitObjects leave exactly one of them true,
	/// and DisableAll leaves all three false.
	/// </summary>
	public bool Main_Objects = false;
	public bool Shop_Objects = false;
	public bool Quit_Objects = false;

	public GameObject Bike1;
	public GameObject Bike2;
	public GameObject Bike3;
	public GameObject Bike4;
	public GameObject Bike5;
	public GameObject Bike1Stats;
	public GameObject Bike2Stats;
	public GameObject Bike3Stats;
	public GameObject Bike4Stats;
	public GameObject Bike5Stats;
	public GameObject Bike2LockText;
	public GameObject Bike3LockText;
	public GameObject Bike4LockText;
	public GameObject Bike5LockText;
	public GameObject PurchaseButton;
	public GameObject NextButton;
	public GameObject InsuffTextObj;
	/// <summary>
	/// Index of the bike on show, 1 to 5 once any EnableBikeN has run and 0 before that. It is set
	/// even when the bike is locked, which is how the purchase and reward code know which bike to
	/// unlock.
	/// </summary>
	public int CurrentActiveBike = 0;
	public GameObject BikeSwitchEffect1;
	public GameObject BikeSwitchEffect2;
	public GameObject BikeSwitchEffect3;
	public GameObject BikeSwitchEffect4;
	public GameObject BikeSwitchEffect5;
	public GameObject BikeSwitchEffect6;
	public GameObject BikeSwitchEffectCube;

	/// <summary>
	/// Debounce flag for the navigation buttons; FalseDelay clears it 0.5 s after a press.
	/// </summary>
	private bool delay = false;

	public AudioClip ButtonClickSound;
	public AudioClip SimpleButtonClickSound;

	public Text TotalCashText;

	public GameObject RewardedVideoObjects;
	/// <summary>
	/// True while the rewarded-video panel is open; Update then ignores escape in the shop.
	/// </summary>
	public bool Rewarded_Video_Objects = false;

	public camRot CR;

	/// <summary>
	/// Static, so every instance shares it. The AdMob start handlers set it, and Awake, turnOff and
	/// the failure handlers clear it.
	/// </summary>
	public static bool rewardedVideoStarted = false;

	private void Awake()
	{
		// FIRST_TIME_ONLY_1 is 0 only before the first run, so the starting pickup counts and
		// sound-on are written once and never overwrite later values.
		rewardedVideoStarted = false;
		if(PlayerPrefs.GetInt("FIRST_TIME_ONLY_1",0)==0)
		{
			PlayerPrefs.SetInt("FIRST_TIME_ONLY_1",1);
			PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS",2);
			PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS",2);
			PlayerPrefs.SetInt("SOUND",1);
		}
	}

	private void Start()
	{
		rewardBasedVideo = RewardBasedVideoAd.Instance;

		// Invoke delays use scaled time, so the time scale is set back to 1 before the menu
		// schedules anything.
		Time.timeScale = 1f;
		// Order matters here. All panels go off before the main panel is scheduled, and all bikes
		// and stats are hidden before ShowAcquiredBike turns one back on.
		DisableAll();
		ShowMainObjects ();
		DisableAllBikes ();
		DisableAllBikesStats ();
		ShowAcquiredBike ();
		CheckSoundSprite ();
		// Needs a scene object named adMob with this component, or Find returns null and the call
		// fails.
		GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().RequestRewardBasedVideo();
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
		Invoke("ShowChartBoostAds",0.5f);
	}

	public void OnPrivacy()
	{
		Application.OpenURL("http://studio.example/privacy.htm");
	}

	private void ShowChartBoostAds()
	{
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}

	private void Update()
	{
		// Escape goes back one level. From main it opens quit, from quit it returns to main, and
		// from the shop it returns to main only while no rewarded-video panel is open.
		if (Input.GetKeyDown ("escape") == true) 
		{
			if(Main_Objects==true)
			{
				ShowQuitObjects ();
			}
			else if(Shop_Objects==true)
			{
				if(Rewarded_Video_Objects==false)
				{
					ShowMainObjects ();	
				}

			}
			else if(Quit_Objects==true)
			{
				ShowMainObjects ();
			}
		}
		// Cash is read from PlayerPrefs every frame, so AddCash and purchases show up with no
		// other refresh call.
		TotalCashText.text = "$" + PlayerPrefs.GetInt("TOTAL_CASH",0);
	}

	public void EnableRewardedVideoObjects()
	{
		RewardedVideoObjects.SetActive (true);	
		Rewarded_Video_Objects = true;
	}

	public void DisableRewardedVideoObjects()
	{
		RewardedVideoObjects.SetActive (false);	
		Rewarded_Video_Objects = false;
	}

	private void sorryOff()
	{
		sorryText.SetActive (false);
	}

	private void sorryOff2()
	{
		sorryText2.SetActive (false);
	}

	/// <summary>
	/// Uses Unity Ads only. If no ad is ready, the first sorry text shows for 0.75 s and no cash is
	/// given; otherwise the reward arrives later through HandleShowResult.
	/// </summary>
	public void PlayRewardedVideo()
	{
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResult;

		if (Advertisement.IsReady()) {
			Advertisement.Show("rewardedVideo", options);
		}
		else{
			sorryText.SetActive (true);
			Invoke ("sorryOff", 0.75f);
		}
	
	}

	private void turnOff()
	{
		rewardedVideoStarted = false;
	}

	private void HandleRewardBasedVideoFailedToLoad(object sender, EventArgs args) 
	{
		rewardedVideoStarted = false;
	}

	private void HandleRewardBasedVideoStarted(object sender, EventArgs args) 
	{
		rewardedVideoStarted = true;
	}
	
	private void HandleRewardBasedVideoRewarded(object sender, Reward args) 
	{
		// rewardedVideoStarted stays true for 5 s after the reward before turnOff clears it.
		Invoke ("turnOff", 5f);
		AddCash ();
		DisableRewardedVideoObjects ();
	}

	/// <summary>
	/// Only a finished view grants cash; skipped and failed views still close the rewarded-video
	/// panel.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded  credits.");
			AddCash ();
			DisableRewardedVideoObjects ();
			break;
		case ShowResult.Skipped:
			DisableRewardedVideoObjects ();
			Debug.LogWarning ("Video was skipped.");
			break;
		case ShowResult.Failed:
			DisableRewardedVideoObjects ();
			Debug.LogError ("Video failed to show.");
			break;
		}
	}

	/// <summary>
	/// Unlocks the bike on show without cash. It tries Unity Ads first, then an AdMob rewarded
	/// video if one is loaded, and otherwise flashes the second sorry text for 0.75 s.
	/// </summary>
	public void PlayRewardedVideoForRobots() {
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResultForRobots;

		if (Advertisement.IsReady()) {
			Advertisement.Show("rewardedVideo", options);
		}
		else if (rewardBasedVideo.IsLoaded()) {
			GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().ShowRewardBasedVideo();
			// The next AdMob video is requested right after the show call, so a later call may
			// find one loaded.
			GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().RequestRewardBasedVideo();
			// Each handler is taken off before it is added, so it stays subscribed once however often
			// this branch runs; OnDestroy takes them off the shared ad object.
			rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewardedForRobots;
			rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewardedForRobots;
			rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStartedForRobots;
			rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStartedForRobots;
			rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoadForRobots;
			rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoadForRobots;
			// rewardedVideoStarted is read right after the show call, before OnAdStarted can have
			// set it on this call, so the sorry text may show; the start handler hides it.
			if (rewardedVideoStarted == true)
			{

			}
			else{
				sorryText2.SetActive (true);
				Invoke ("sorryOff2", 0.75f);
			}
		} else {
			sorryText2.SetActive (true);
			Invoke ("sorryOff2", 0.75f);
		}
	}

	private void HandleRewardBasedVideoFailedToLoadForRobots(object sender, EventArgs args) 
	{
		rewardedVideoStarted = false;
	}
	
	private void HandleRewardBasedVideoStartedForRobots(object sender, EventArgs args) 
	{
		rewardedVideoStarted = true;
		sorryText2.SetActive (false);
	}

	private void OnDestroy()
	{
		RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewardedForRobots;
		RewardBasedVideoAd.Instance.OnAdStarted -= HandleRewardBasedVideoStartedForRobots;
		RewardBasedVideoAd.Instance.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoadForRobots;
	}
	
	/// <summary>
	/// Unlocks whichever bike is on show when the reward arrives. A flag of 1 is what EnableBikeN
	/// treats as owned, so that call then takes its owned branch and saves the choice. Indices 0
	/// and 1 only log.
	/// </summary>
	private void HandleRewardBasedVideoRewardedForRobots(object sender, Reward args) 
	{
		Invoke ("turnOff", 5f);
		switch (CurrentActiveBike)
		{
		case 0:
			MonoBehaviour.print ("Error");
			break;
		case 1:
			MonoBehaviour.print ("Error");
			break;
		case 2:
			MonoBehaviour.print("purchase bike2");
			PlayerPrefs.SetInt ("IS_BIKE2_LOCKED", 1);
			EnableBike2 ();
			break;
		case 3:
			MonoBehaviour.print("purchase bike3");
			PlayerPrefs.SetInt ("IS_BIKE3_LOCKED", 1);
			EnableBike3 ();
			break;
		case 4:
			MonoBehaviour.print("purchase bike4");
			PlayerPrefs.SetInt ("IS_BIKE4_LOCKED", 1);
			EnableBike4 ();
			break;
		case 5:
			MonoBehaviour.print("purchase bike5");
			PlayerPrefs.SetInt ("IS_BIKE5_LOCKED", 1);
			EnableBike5 ();
			break;
		}
	}

	/// <summary>
	/// Performs the same unlock as the AdMob reward handler, but only when the Unity Ads video
	/// finished; skipped or failed views change nothing.
	/// </summary>
	private void HandleShowResultForRobots(ShowResult result)
	{
	   if (result == ShowResult.Finished)
		{
		switch (CurrentActiveBike)
		{
		case 0:
			MonoBehaviour.print ("Error");
			break;
		case 1:
			MonoBehaviour.print ("Error");
			break;
		case 2:
			MonoBehaviour.print("purchase bike2");
			PlayerPrefs.SetInt ("IS_BIKE2_LOCKED", 1);
			EnableBike2 ();
			break;
		case 3:
			MonoBehaviour.print("purchase bike3");
			PlayerPrefs.SetInt ("IS_BIKE3_LOCKED", 1);
			EnableBike3 ();
			break;
		case 4:
			MonoBehaviour.print("purchase bike4");
			PlayerPrefs.SetInt ("IS_BIKE4_LOCKED", 1);
			EnableBike4 ();
			break;
		case 5:
			MonoBehaviour.print("purchase bike5");
			PlayerPrefs.SetInt ("IS_BIKE5_LOCKED", 1);
			EnableBike5 ();
				break;
				}
			}
	}

	public void shareBT(){
	}

	public void rateBT(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.robotgame");
	}

	public void moreBT(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void AddCash()
	{
		// Each reward adds 3000; for example 12000 becomes 15000, which is exactly enough for bike
		// 2 in OnPurchaseButtonClick.
		PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH",0)+3000);
	}

	public void CheckSoundSprite()
	{
		// SOUND is 1 for on and 0 for off; any other stored value leaves the sprite as it is.
		if (PlayerPrefs.GetInt ("SOUND", 0) == 1) {
			SoundButtonImage.sprite = SoundOnSprite;
		} 
		else if (PlayerPrefs.GetInt ("SOUND", 0) == 0) {
			SoundButtonImage.sprite = SoundOffSprite;
		}
	}

	public void PlayButtonClickSound()
	{
		// Plays at the main camera's position at volume 0.6, and only when SOUND is 1.
		if (PlayerPrefs.GetInt ("SOUND", 0) == 1) {
			AudioSource.PlayClipAtPoint (ButtonClickSound, Camera.main.transform.position, 0.6f);
		}
	}

	public void PlaySimpleButtonClickSound()
	{
		if (PlayerPrefs.GetInt ("SOUND", 0) == 1) {
			AudioSource.PlayClipAtPoint (SimpleButtonClickSound, Camera.main.transform.position, 0.6f);
		}
	}

	public void DisableAllBikesStats()
	{
		Bike1Stats.SetActive (false);
		Bike2Stats.SetActive (false);
		Bike3Stats.SetActive (false);
		Bike4Stats.SetActive (false);
		Bike5Stats.SetActive (false);
	}

	/// <summary>
	/// Each ShowBikeNStats turns on one stats object and turns the other four off.
	/// </summary>
	public void ShowBike1Stats()
	{
		Bike1Stats.SetActive (true);
		Bike2Stats.SetActive (false);
		Bike3Stats.SetActive (false);
		Bike4Stats.SetActive (false);
		Bike5Stats.SetActive (false);
	}

	public void ShowBike2Stats()
	{
		Bike1Stats.SetActive (false);
		Bike2Stats.SetActive (true);
		Bike3Stats.SetActive (false);
		Bike4Stats.SetActive (false);
		Bike5Stats.SetActive (false);
	}

	public void ShowBike3Stats()
	{
		Bike1Stats.SetActive (false);
		Bike2Stats.SetActive (false);
		Bike3Stats.SetActive (true);
		Bike4Stats.SetActive (false);
		Bike5Stats.SetActive (false);
	}

	public void ShowBike4Stats()
	{
		Bike1Stats.SetActive (false);
		Bike2Stats.SetActive (false);
		Bike3Stats.SetActive (false);
		Bike4Stats.SetActive (true);
		Bike5Stats.SetActive (false);
	}

	public void ShowBike5Stats()
	{
		Bike1Stats.SetActive (false);
		Bike2Stats.SetActive (false);
		Bike3Stats.SetActive (false);
		Bike4Stats.SetActive (false);
		Bike5Stats.SetActive (true);
	}

	/// <summary>
	/// Bike 1 has no lock text, so only bikes 2 to 5 are handled here and in the ShowBikeNLockText
	/// methods.
	/// </summary>
	public void DisableAllBikeLockText()
	{
		Bike2LockText.SetActive (false);
		Bike3LockText.SetActive (false);
		Bike4LockText.SetActive (false);
		Bike5LockText.SetActive (false);
	}

	public void ShowBike2LockText()
	{
		Bike2LockText.SetActive (true);
		Bike3LockText.SetActive (false);
		Bike4LockText.SetActive (false);
		Bike5LockText.SetActive (false);
	}

	public void ShowBike3LockText()
	{
		Bike2LockText.SetActive (false);
		Bike3LockText.SetActive (true);
		Bike4LockText.SetActive (false);
		Bike5LockText.SetActive (false);
	}

	public void ShowBike4LockText()
	{
		Bike2LockText.SetActive (false);
		Bike3LockText.SetActive (false);
		Bike4LockText.SetActive (true);
		Bike5LockText.SetActive (false);
	}
	public void ShowBike5LockText()
	{
		Bike2LockText.SetActive (false);
		Bike3LockText.SetActive (false);
		Bike4LockText.SetActive (false);
		Bike5LockText.SetActive (true);
	}

	public void QuitApplication()
	{
		Application.Quit ();
	}

	public void OnSoundButtonClick()
	{
		// Toggles SOUND between 1 and 0 and swaps the sprite to match; other stored values are
		// left unchanged.
		if (PlayerPrefs.GetInt ("SOUND", 0) == 1) {
			PlayerPrefs.SetInt ("SOUND", 0);
			SoundButtonImage.sprite = SoundOffSprite;
		} 
		else if (PlayerPrefs.GetInt ("SOUND", 0) == 0) {
			PlayerPrefs.SetInt ("SOUND", 1);
			SoundButtonImage.sprite = SoundOnSprite;
		}
	}

	public void Next()
	{
		// Loads the LevelSelection scene 0.5 s after the click.
		Invoke ("LoadLevelSelectionScene", 0.5f);
	}

	public void LoadLevelSelectionScene()
	{
		Application.LoadLevel ("LevelSelection");
	}

	public void DisableAll()
	{
		Main_Objects = false;
		Shop_Objects = false;
		Quit_Objects = false;
		MainObjects.SetActive (false);
		ShopObjects.SetActive (false);
		QuitObjects.SetActive (false);
	}

	public void ShowMainObjects()
	{
		// Schedules SMO through Invoke instead of calling it directly; ShowMainObjectsWithDelay
		// does the same after 0.5 s.
		Invoke ("SMO", 0f);
	}

	public void ShowMainObjectsWithDelay()
	{
		Invoke ("SMO", 0.5f);
	}

	/// <summary>
	/// Shows only the main panel and sets the flags to match. Of the three panel methods, only Sp
	/// sets CanTouch on CR to true.
	/// </summary>
	public void SMO()
	{
		Main_Objects = true;
		Shop_Objects = false;
		Quit_Objects = false;
		MainObjects.SetActive (true);
		ShopObjects.SetActive (false);
		QuitObjects.SetActive (false);
		CR.CanTouch = false;
	}

	public void ShowShop()
	{
		// The interstitial is asked to show now, and the panel switches 0.1 s later.
		Invoke ("Sp", 0.1f);
		GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}

	private void Sp()
	{
		Main_Objects = false;
		Shop_Objects = true;
		Quit_Objects = false;
		MainObjects.SetActive (false);
		ShopObjects.SetActive (true);
		QuitObjects.SetActive (false);
		CR.CanTouch = true;
	}

	/// <summary>
	/// Called only from Update, when escape is pressed on the main panel.
	/// </summary>
	private void ShowQuitObjects()
	{
		Main_Objects = false;
		Shop_Objects = false;
		Quit_Objects = true;
		MainObjects.SetActive (false);
		ShopObjects.SetActive (false);
		QuitObjects.SetActive (true);
		CR.CanTouch = false;
	}

	public void OnPurchaseButtonClick()
	{
		// Bike 2 costs 15000, bike 3 50000, bike 4 100000 and bike 5 120000. With 16000 cash on
		// bike 2, 15000 is taken, leaving 1000. IS_BIKE2_LOCKED becomes 1, so EnableBike2 takes
		// its owned branch. Indices 0 and 1 only log.
		switch (CurrentActiveBike)
		{
		case 0:
			MonoBehaviour.print ("Error");
			break;
		case 1:
			MonoBehaviour.print ("Error");
			break;
		case 2:
			MonoBehaviour.print("purchase bike2");
			if(PlayerPrefs.GetInt ("TOTAL_CASH",0)>=15000)
			{
				PlayerPrefs.SetInt ("TOTAL_CASH", PlayerPrefs.GetInt ("TOTAL_CASH", 0) - 15000);
				PlayerPrefs.SetInt ("IS_BIKE2_LOCKED", 1);
				EnableBike2 ();
			}
			else{
				MonoBehaviour.print("insufficient cash");
				// Turning it off before on re-enables the message even when it is already visible,
				// restarting whatever it runs on enable.
				InsuffTextObj.SetActive (false);
				InsuffTextObj.SetActive (true);
			}
			break;
		case 3:
			MonoBehaviour.print("purchase bike3");
			if(PlayerPrefs.GetInt ("TOTAL_CASH",0)>=50000)
			{
				PlayerPrefs.SetInt ("TOTAL_CASH", PlayerPrefs.GetInt ("TOTAL_CASH", 0) - 50000);
				PlayerPrefs.SetInt ("IS_BIKE3_LOCKED", 1);
				EnableBike3 ();
			}
			else{
				MonoBehaviour.print("insufficient cash");
				InsuffTextObj.SetActive (false);
				InsuffTextObj.SetActive (true);
			}
			break;
		case 4:
			MonoBehaviour.print("purchase bike4");
			if(PlayerPrefs.GetInt ("TOTAL_CASH",0)>=100000)
			{
				PlayerPrefs.SetInt ("TOTAL_CASH", PlayerPrefs.GetInt ("TOTAL_CASH", 0) - 100000);
				PlayerPrefs.SetInt ("IS_BIKE4_LOCKED", 1);
				EnableBike4 ();
			}
			else{
				MonoBehaviour.print("insufficient cash");
				InsuffTextObj.SetActive (false);
				InsuffTextObj.SetActive (true);
			}
			break;
		case 5:
			MonoBehaviour.print("purchase bike5");
			if(PlayerPrefs.GetInt ("TOTAL_CASH",0)>=120000)
			{
				PlayerPrefs.SetInt ("TOTAL_CASH", PlayerPrefs.GetInt ("TOTAL_CASH", 0) - 120000);
				PlayerPrefs.SetInt ("IS_BIKE5_LOCKED", 1);
				EnableBike5 ();
			}
			else{
				MonoBehaviour.print("insufficient cash");
				InsuffTextObj.SetActive (false);
				InsuffTextObj.SetActive (true);
			}
			break;
		}
	}

	public void DisableAllBikes()
	{
		Bike1.SetActive (false);	
		Bike2.SetActive (false);	
		Bike3.SetActive (false);	
		Bike4.SetActive (false);	
		Bike5.SetActive (false);	
	}

	public void ShowAcquiredBike()
	{
		// OPPONENT_CAR is written only when an owned bike is shown, so this restores the last
		// owned bike viewed. A value of 0 (never set) or 1 shows bike 1, and values above 5 show
		// none.
		switch (PlayerPrefs.GetInt ("OPPONENT_CAR", 0))
		{
		case 0:
			EnableBike1 ();
			break;
		case 1:
			EnableBike1 ();
			break;
		case 2:
			EnableBike2 ();
			break;
		case 3:
			EnableBike3 ();
			break;
		case 4:
			EnableBike4 ();
			break;
		case 5:
			EnableBike5 ();
			break;
		}
	}

	private void FalseDelay()
	{
		delay = false;
	}

	public void OnRightNavigatonButtonClicked()
	{
		// Right steps 1→2→3→4→5→1, and presses within 0.5 s of the last are ignored. With
		// CurrentActiveBike still 0 no bike changes, though an effect still spawns.
		if (delay == false) {
			delay = true;
			Invoke ("FalseDelay", 0.5f);
			switch (CurrentActiveBike) {
			case 1:
				EnableBike2 ();
				break;
			case 2:
				EnableBike3 ();
				break;
			case 3:
				EnableBike4 ();
				break;
			case 4:
				EnableBike5 ();
				break;
			case 5:
				EnableBike1 ();
				break;
			}
			// Range with int bounds excludes the maximum, so Temp is 1 to 6 and any of the six
			// effects can be picked.
			int Temp = UnityEngine.Random.Range (1, 7);
			switch (Temp) {
			case 1:
				Instantiate (BikeSwitchEffect1, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 2:
				Instantiate (BikeSwitchEffect2, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 3:
				Instantiate (BikeSwitchEffect3, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 4:
				Instantiate (BikeSwitchEffect4, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 5:
				Instantiate (BikeSwitchEffect5, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 6:
				Instantiate (BikeSwitchEffect6, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			}
		}
	}

	public void OnLeftNavigatonButtonClicked()
	{
		if (delay == false) {
			delay = true;
			Invoke ("FalseDelay", 0.5f);
			// Mirror of the right button: 1→5, 2→1, 3→2, 4→3, 5→4.
			switch (CurrentActiveBike) {
			case 1:
				EnableBike5 ();
				break;
			case 2:
				EnableBike1 ();
				break;
			case 3:
				EnableBike2 ();
				break;
			case 4:
				EnableBike3 ();
				break;
			case 5:
				EnableBike4 ();
				break;
			}
			int Temp = UnityEngine.Random.Range (1, 7);
			switch (Temp) {
			case 1:
				Instantiate (BikeSwitchEffect1, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 2:
				Instantiate (BikeSwitchEffect2, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 3:
				Instantiate (BikeSwitchEffect3, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 4:
				Instantiate (BikeSwitchEffect4, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 5:
				Instantiate (BikeSwitchEffect5, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			case 6:
				Instantiate (BikeSwitchEffect6, BikeSwitchEffectCube.transform.position, Quaternion.identity);
				break;
			}
		}
	}

	public void EnableBike1()
	{
		// Bike 1 has no lock check, so it always saves itself as OPPONENT_CAR and shows Next
		// instead of Purchase.
		CurrentActiveBike = 1;
		Bike1.SetActive (true);	
		Bike2.SetActive (false);	
		Bike3.SetActive (false);	
		Bike4.SetActive (false);	
		Bike5.SetActive (false);
		ShowBike1Stats ();
		DisableAllBikeLockText ();
		PlayerPrefs.SetInt ("OPPONENT_CAR", 1);

		NextButton.SetActive (true);
		PurchaseButton.SetActive (false);
	}

	public void EnableBike2()
	{
		// A locked bike is still shown and becomes CurrentActiveBike, but only Purchase is offered
		// and OPPONENT_CAR keeps the previous owned bike. A flag of 1 counts as owned, and bikes 3
		// to 5 follow the same pattern.
		CurrentActiveBike = 2;
		Bike1.SetActive (false);	
		Bike2.SetActive (true);	
		Bike3.SetActive (false);	
		Bike4.SetActive (false);	
		Bike5.SetActive (false);
		ShowBike2Stats ();
		if (PlayerPrefs.GetInt ("IS_BIKE2_LOCKED", 0) == 0) {
			ShowBike2LockText ();
			NextButton.SetActive (false);
			PurchaseButton.SetActive (true);
		} 
		else if (PlayerPrefs.GetInt ("IS_BIKE2_LOCKED", 0) == 1) {
			DisableAllBikeLockText ();
			PlayerPrefs.SetInt ("OPPONENT_CAR", 2);
			NextButton.SetActive (true);
			PurchaseButton.SetActive (false);
		}
	}

	public void EnableBike3()
	{
		CurrentActiveBike = 3;
		Bike1.SetActive (false);	
		Bike2.SetActive (false);	
		Bike3.SetActive (true);	
		Bike4.SetActive (false);	
		Bike5.SetActive (false);
		ShowBike3Stats ();
		if (PlayerPrefs.GetInt ("IS_BIKE3_LOCKED", 0) == 0) {
			ShowBike3LockText ();
			NextButton.SetActive (false);
			PurchaseButton.SetActive (true);
		} 
		else if (PlayerPrefs.GetInt ("IS_BIKE3_LOCKED", 0) == 1) {
			DisableAllBikeLockText ();
			PlayerPrefs.SetInt ("OPPONENT_CAR", 3);
			NextButton.SetActive (true);
			PurchaseButton.SetActive (false);
		}
	}

	public void EnableBike4()
	{
		CurrentActiveBike = 4;
		Bike1.SetActive (false);	
		Bike2.SetActive (false);	
		Bike3.SetActive (false);	
		Bike4.SetActive (true);	
		Bike5.SetActive (false);
		ShowBike4Stats ();
		if (PlayerPrefs.GetInt ("IS_BIKE4_LOCKED", 0) == 0) {
			ShowBike4LockText ();
			NextButton.SetActive (false);
			PurchaseButton.SetActive (true);
		} 
		else if (PlayerPrefs.GetInt ("IS_BIKE4_LOCKED", 0) == 1) {
			DisableAllBikeLockText ();
			PlayerPrefs.SetInt ("OPPONENT_CAR", 4);
			NextButton.SetActive (true);
			PurchaseButton.SetActive (false);
		}
	}

	public void EnableBike5()
	{
		CurrentActiveBike = 5;
		Bike1.SetActive (false);	
		Bike2.SetActive (false);	
		Bike3.SetActive (false);	
		Bike4.SetActive (false);	
		Bike5.SetActive (true);	
		ShowBike5Stats ();
		if (PlayerPrefs.GetInt ("IS_BIKE5_LOCKED", 0) == 0) {
			ShowBike5LockText ();
			NextButton.SetActive (false);
			PurchaseButton.SetActive (true);
		} 
		else if (PlayerPrefs.GetInt ("IS_BIKE5_LOCKED", 0) == 1) {
			DisableAllBikeLockText ();
			PlayerPrefs.SetInt ("OPPONENT_CAR", 5);
			NextButton.SetActive (true);
			PurchaseButton.SetActive (false);
		}
	}
}
