/*
 * Runs the level-selection screen: a horizontal scroll view of level cards, rewarded-video unlocks
 * for two of them, and async scene loading with a percentage readout. OnScroll maps the scroll
 * position to a value from 0 to 1000, enlarges the card nearest that position and sets
 * levelButtonCheck. Update combines levelButtonCheck with the IS_LEVEL2_LOCKED and
 * IS_LEVEL3_LOCKED preferences to decide whether the watch button shows. Both reward paths set the
 * matching preference to 1. Each level button starts a short advert coroutine and begins loading
 * its scene in the same call.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;


public class LevelSelectionManagerNew : MonoBehaviour {
	
	private RewardBasedVideoAd rewardBasedVideo;
	
	
	public GameObject sorryText;
	public GameObject watchButton;
	
	
	public ScrollRect ScrollView;
	
	AsyncOperation loading_obj;
	public Text LoadingText;
	public GameObject LoadingObjects;
	
	public ScrollManager SM;
	
	public GameObject TutorailExtraBck;
	public GameObject TutorailExtraText;
	
	
	int temp;
	
	Rect RectFire;
	
	public Texture TempTex;
	
	public float MaxObjectSize=2f;
	public float MinObjectSize=1f;
	
	public int levelButtonCheck;
	
	
	void Awake(){
		// Zero matches no card range, so the watch button stays hidden until OnScroll first runs.
		levelButtonCheck=0;
	}
	
	
	void Start () {
		
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		
		
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);	
		
		GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().RequestRewardBasedVideo();
		
		GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		
		if(PlayerPrefs.GetInt("CAN_SHOW_ADS",0)==0){
			
		}
		
		
		// Gives the list an initial horizontal velocity as the screen opens.
		ScrollView.velocity=new Vector2(2600,0);
		
		
		// The touch area spans the full width and the middle 80% of the height; on a 1920x1080
		// screen it starts at y 108 and is 864 tall.
		RectFire=  new Rect(0 ,  (UnityEngine.Screen.height* 0.1f),   (UnityEngine.Screen.width* 1.0f ),  (UnityEngine.Screen.height*0.8f));
		
		SM.enabled=true;
		
		
	}
	
	
	
	 void Update () {
	 	// && binds tighter than ||, so this reads as (card 2 and its preference not 1) or (card 3
	 	// and its preference not 1).
	 	if(levelButtonCheck==2 && PlayerPrefs.GetInt("IS_LEVEL2_LOCKED")!=1 || levelButtonCheck==3 && PlayerPrefs.GetInt("IS_LEVEL3_LOCKED")!=1){
	 		watchButton.SetActive(true);
	 	}else{
	 		watchButton.SetActive(false);
	 	}
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			LoadMenu();
		}
		
		if(loading_obj !=null){
			if(!loading_obj.isDone){
				// Progress is shown as a whole percentage: 0.456 shows 45%.
				LoadingText.text = ""+(int)(loading_obj.progress*100)+"%";
			}else{
				loading_obj =null;
			}
		}
		
		// A touch that begins, moves or rests inside RectFire disables SM, and one that ends or is
		// cancelled inside re-enables it. Touches outside the area leave SM as it is. With several
		// touches, the last matching touch in the list decides the final state.
		for(int i = 0; i < Input.touchCount; ++i) {
	       if(Input.touchCount > 0 && Input.GetTouch(i).phase == TouchPhase.Began || Input.touchCount > 0 && Input.GetTouch(i).phase == TouchPhase.Moved || Input.touchCount > 0 && Input.GetTouch(i).phase == TouchPhase.Stationary) {
	       		if(RectFire.Contains(Input.GetTouch(i).position)) {
		       print("in");
		       temp=1;
		       SM.enabled=false;
				}
	       }
	       else if(Input.touchCount > 0 && Input.GetTouch(i).phase == TouchPhase.Canceled || Input.touchCount > 0 && Input.GetTouch(i).phase == TouchPhase.Ended ){
	       		if(RectFire.Contains(Input.GetTouch(i).position)) {
			       print("in2");
			       temp=2;
			       SM.enabled=true;
				}
	       }else{
		       temp=3;
		       SM.enabled=true;
		   }
		}
		
		
		
	} 
	
	
	public void PlayRewardedVideoForLevels() {		
		// Unity Ads is tried first, with HandleShowResultForLevels as the callback. AdMob's
		// reward-based video is the fallback, and if neither is ready the sorry text shows for
		// 0.75 s.
		var options = new ShowOptions { resultCallback = HandleShowResultForLevels };
	
		if(Advertisement.IsReady()) {
				
			Advertisement.Show("rewardedVideo", options);
		}
		else if (this.rewardBasedVideo.IsLoaded()) {
			// A new reward video is requested right after one is shown, so a later call can find
			// it loaded.
			GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().ShowRewardBasedVideo();


			GameObject.Find("adMob").GetComponent<GoogleMobileAdsDemoScript>().RequestRewardBasedVideo();
			// Each handler is taken off before it is added, so it stays subscribed once however often
			// this branch runs; OnDestroy takes them off the shared ad object.
			this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewardedForLevels;
			this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewardedForLevels;

			this.rewardBasedVideo.OnAdStarted -= this.HandleRewardBasedVideoStartedForLevels;
			this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStartedForLevels;

			this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoadForLevels;
			this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoadForLevels;
			// The started flag is read before this call's start event can set it, so the sorry
			// text may show; the start handler hides it.
			if(Game_Manager_Main_Menu_New.rewardedVideoStarted){
			}else{
				sorryText.SetActive(true);
				Invoke("sorryOff",0.75f);
			}
			
		}
		else{
			sorryText.SetActive(true);
			Invoke("sorryOff",0.75f);
		}
		
	}
	
	void turnOff(){
		// Clears the shared started flag; HandleRewardBasedVideoRewardedForLevels schedules this 5
		// s after a reward.
		Game_Manager_Main_Menu_New.rewardedVideoStarted=false;
	}
	
	void HandleRewardBasedVideoFailedToLoadForLevels(object sender, System.EventArgs args)
    {
        Game_Manager_Main_Menu_New.rewardedVideoStarted=false;
    }
	
	void HandleRewardBasedVideoStartedForLevels(object sender, System.EventArgs args)
    {
        Game_Manager_Main_Menu_New.rewardedVideoStarted=true;
        sorryText.SetActive(false);
    }

	void OnDestroy(){
		RewardBasedVideoAd.Instance.OnAdRewarded -= this.HandleRewardBasedVideoRewardedForLevels;
		RewardBasedVideoAd.Instance.OnAdStarted -= this.HandleRewardBasedVideoStartedForLevels;
		RewardBasedVideoAd.Instance.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoadForLevels;
	}
	
	void HandleRewardBasedVideoRewardedForLevels(object sender, Reward args) {  
    	 Invoke("turnOff",5f);
    	 
    	// The unlock goes to whichever card levelButtonCheck names when the reward arrives, not
    	// when the video was requested.
    	if(levelButtonCheck==2  && PlayerPrefs.GetInt("IS_LEVEL2_LOCKED")!=1){
    		PlayerPrefs.SetInt("IS_LEVEL2_LOCKED",1);
    	}
    	if(levelButtonCheck==3 && PlayerPrefs.GetInt("IS_LEVEL3_LOCKED")!=1){
    		PlayerPrefs.SetInt("IS_LEVEL3_LOCKED",1);
    	}
    	
    }
	
	
	void sorryOff(){
		sorryText.SetActive(false);
	}
    
    void HandleShowResultForLevels(ShowResult result) {
    
        // Only a Finished result grants the unlock; skipped or failed shows change nothing.
        if(result == ShowResult.Finished){
        	if(levelButtonCheck==2  && PlayerPrefs.GetInt("IS_LEVEL2_LOCKED")!=1){
        		PlayerPrefs.SetInt("IS_LEVEL2_LOCKED",1);
        	}
        	if(levelButtonCheck==3 && PlayerPrefs.GetInt("IS_LEVEL3_LOCKED")!=1){
        		PlayerPrefs.SetInt("IS_LEVEL3_LOCKED",1);
        	}
        }
    }
	
	#region OnScrollComplet
	
	 public void OnScroll() {
	 	
	 	// The normalized position becomes a value from 0 to 1000, truncated. Cards grow over
	 	// 150-unit spans and shrink over 100-unit spans. With MaxObjectSize 2 and MinObjectSize 1,
	 	// a value of 175 scales card 1 to 1 + 75/150 = 1.5 and sets levelButtonCheck to 2. A value
	 	// of 300 scales it to 2 - 50/100 = 1.5 and sets levelButtonCheck to 1. Values below 0 or
	 	// above 1000 change nothing.
	 	int sliderValue = (int)((ScrollView.horizontalNormalizedPosition) *1000 );
		if(sliderValue<=100) {
			if(sliderValue<0) {
			}else {
				(ScrollView.content.GetChild(0)).localScale = new Vector3(MaxObjectSize-(sliderValue / 100f),MaxObjectSize-(sliderValue / 100f),0);
				levelButtonCheck=1;
			}
		}else if(sliderValue > 100 && sliderValue <= 250) {
			(ScrollView.content.GetChild(1)).localScale = new Vector3(MinObjectSize+((sliderValue-100) / 150f),MinObjectSize+((sliderValue - 100) / 150f),0);
			// Only the spans above 100 up to 250 and above 350 up to 500 set 2 and 3; every other
			// span in range sets 1.
			levelButtonCheck=2;
		}else if(sliderValue > 250 && sliderValue <= 350){
			(ScrollView.content.GetChild(1)).localScale = new Vector3(MaxObjectSize-((sliderValue-250) / 100f),MaxObjectSize-((sliderValue - 250) / 100f),0);
			levelButtonCheck=1;
		}else if(sliderValue > 350 && sliderValue <= 500) {
			(ScrollView.content.GetChild(2)).localScale = new Vector3(MinObjectSize+((sliderValue-350) / 150f),MinObjectSize+((sliderValue - 350) / 150f),0);
			levelButtonCheck=3;
		}else if(sliderValue > 500 && sliderValue <= 600){
			(ScrollView.content.GetChild(2)).localScale = new Vector3(MaxObjectSize-((sliderValue-500) / 100f),MaxObjectSize-((sliderValue - 500) / 100f),0);
			levelButtonCheck=1;
		}else if(sliderValue > 600 && sliderValue <= 750) {
			(ScrollView.content.GetChild(3)).localScale = new Vector3(MinObjectSize+((sliderValue-600) / 150f),MinObjectSize+((sliderValue - 600) / 150f),0);
			levelButtonCheck=1;
		}else if(sliderValue > 750 && sliderValue <= 850){
			(ScrollView.content.GetChild(3)).localScale = new Vector3(MaxObjectSize-((sliderValue-750) / 100f),MaxObjectSize-((sliderValue - 750) / 100f),0);
			levelButtonCheck=1;
		}else if(sliderValue > 850 && sliderValue <= 1000) {
			(ScrollView.content.GetChild(4)).localScale = new Vector3(MinObjectSize+((sliderValue-850) / 150f),MinObjectSize+((sliderValue - 850) / 150f),0);
			levelButtonCheck=1;
		}
	 }
	 
	#endregion
	
	public void LoadLevelAsyn(string name)
	{
	 // Update polls loading_obj for the progress text and clears it once the load is done.
	 loading_obj = Application.LoadLevelAsync(name);
	 LoadingObjects.active=true;
	}
	
	
	void OnGUIs(){
		GUI.Label(new Rect(UnityEngine.Screen.width * 0.25f, UnityEngine.Screen.height*0.4f, 200,40), "Temp :"+temp);
		GUI.Label(new Rect(UnityEngine.Screen.width * 0.25f, UnityEngine.Screen.height*0.6f, 200,40), "Scroll bar value :"+SM.SB.value);
		
	}
	IEnumerator AdmOB(){
		// Waits 0.05 s, then shows the default Unity Ads placement while the caller's scene load
		// runs.
		yield return new WaitForSeconds (0.05f);
		Advertisement.Show();
	}
	public void LoadTutorialLevel()
	{
		
		StartCoroutine(AdmOB());
		LoadLevelAsyn ("Level_Tutorial");
		
	}
	
	public void LoadLevel1()
	{
		// The first call ever sends the player to the tutorial and stores the flag, so later calls
		// load Level1.
		if(PlayerPrefs.GetInt("FIRST_TIME_ONLY_2",0)==0){
			PlayerPrefs.SetInt("FIRST_TIME_ONLY_2",1);
			TutorailExtraBck.SetActive(true);
			TutorailExtraText.SetActive(true);
			StartCoroutine(AdmOB());
			LoadLevelAsyn ("Level_Tutorial");
		}else{
			StartCoroutine(AdmOB());
			LoadLevelAsyn ("Level1");
		}
		
	}
	
	public void LoadLevel2()
	{
		StartCoroutine(AdmOB());
		LoadLevelAsyn ("Level2");
		
	}
	
	public void LoadLevel3()
	{
		StartCoroutine(AdmOB());
		LoadLevelAsyn ("Level3");
		
	}
	
	public void LoadLevel4()
	{
		StartCoroutine(AdmOB());
		LoadLevelAsyn ("Level4");
		
	}
	
	public void LoadLevel5()
	{
		StartCoroutine(AdmOB());
		LoadLevelAsyn ("Level5");
		
	}
	
	
	
	public void LoadMenu()
	{
		LoadLevelAsyn ("Menu");
	}
	
}
