/*
 * Counts a lap each time the player car comes within 7 units of this object. It re-arms only once
 * the car is more than 20 units away, so one pass counts once. It shows the lap as
 * CurrentLap/FinalLap, sets FINAL_LAP and plays the lap and final-lap cues. When CurrentLap
 * reaches FinalLap+1 with CanShowFireWorks set, it runs the race-complete or tutorial-complete
 * path a single time.
 */
using UnityEngine;
using UnityEngine.UI;

public class LapCountManagerCS : MonoBehaviour {
	
	public Transform PlayerCar;
	public Game_Manager_CS GMCS;
	
	public bool Can_Ccheck;
	bool once1;
	
	public int CurrentLap;
	public int FinalLap=1;
	
	
	public bool CanShowFireWorks;
	public GameObject FireWorks;
	
	public Text LApTExt;
	
	public MainCamAnimationPlayerCS MCAPCS;
	
	public GameObject LapCompleteAudio;
	public GameObject FinalLapAudio;
	
	
	
	
	public  bool  CanPlaySound =true;
	
	
	public TutorialManagerNew TMN;	
	
	
	void Start () {
		CCT();
		
		// Both flags are reset at scene start, overwriting any values stored by an earlier race.
		PlayerPrefs.SetInt("RACE_COMPLETED",0);
		
		PlayerPrefs.SetInt("FINAL_LAP",0);
	}
	
	
	
	void CCT(){
		Can_Ccheck=true;
	}
	
	
	
	
	void OnTutorialComplete(){
		PlayerPrefs.SetInt("RACE_COMPLETED",1);
		MCAPCS.PlayRaceCompleteAnim();
		Invoke("ShowTutorialCompleteBox",5f);
		
	}
	
	void OnLevelComplete(){
		PlayerPrefs.SetInt("RACE_COMPLETED",1);
		MCAPCS.PlayRaceCompleteAnim();
		Invoke("ShowLevelCompleteBox",5f);
		FireWorks.active=true;
	}
	
	void ShowTutorialCompleteBox(){
		TMN.ShowTutorialCompleteObjects();
	}
	
	void ShowLevelCompleteBox(){
		GMCS.ShowLevelCompleteObjects();		
	}
	
	
	void PlayFinalLapAudio(){
		if(PlayerPrefs.GetInt("SOUND",0)==1 && CanPlaySound ==true){
			FinalLapAudio.SetActive(true);
		}
	}
	
	void Update () {
		
		
		// Runs every frame: while an active object named LevelCompleteObjects exists, the object
		// tagged marine loops its clip.
		if(GameObject.Find("LevelCompleteObjects")){
			GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>()["Take 0011"].speed=1f;
			GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>()["Take 0011"].wrapMode= WrapMode.Loop;
			GameObject.FindGameObjectWithTag("marine").GetComponent<Animation>().CrossFade("Take 0011",0.01f);
			
		}
		
		// The text stays clamped past the final lap: with FinalLap 1 and CurrentLap 2 it still
		// reads 1/1.
		if(CurrentLap<=FinalLap){
			LApTExt.text=CurrentLap+"/"+FinalLap;
		}else{
			LApTExt.text=FinalLap+"/"+FinalLap;
		}
		
		
		// once1 makes this fire a single time, even though CurrentLap stays at FinalLap+1 on later
		// frames.
		if(CanShowFireWorks && once1==false && CurrentLap==FinalLap+1){
			once1=true;
			if(Application.loadedLevelName!="Level_Tutorial"){
				Invoke("OnLevelComplete",0f);
			}else if(Application.loadedLevelName=="Level_Tutorial"){
				Invoke("OnTutorialComplete",0f);
			}
		}
		
		
		if(CurrentLap==FinalLap){
			PlayerPrefs.SetInt("FINAL_LAP",1);
		}
				
		if(Vector3.Distance(transform.position,PlayerCar.position) <=7 &&  (Can_Ccheck==true)){
			Can_Ccheck=false;
			CurrentLap++;
			
			print("LAp++");
			
			// The first pass takes CurrentLap from 0 to 1 and plays no lap cue. With FinalLap 1,
			// that same pass also schedules the final-lap audio, and the second pass makes
			// CurrentLap 2 and triggers completion.
			if(CurrentLap!=1){
				if(CurrentLap<=FinalLap){
					if(PlayerPrefs.GetInt("MOTION_BLUR",0)==0 && PlayerPrefs.GetInt("SLOW_EFFECT",0)==0){
						MCAPCS.PlayLapCompleteAnim();
					}
					
					
					if(PlayerPrefs.GetInt("SOUND",0)==1 && CanPlaySound==true){
						LapCompleteAudio.SetActive(true);
					}
				}
			}
			
			if(CurrentLap==FinalLap){
				Invoke("PlayFinalLapAudio",1.5f);
			}
			
		}else if(Vector3.Distance(transform.position,PlayerCar.position) >20){		
			CCT();
		}
		
		
		
		
	}
	
	
	
}
