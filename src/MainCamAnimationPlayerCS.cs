/*
 * Drives the main camera's start-up sequence and its cross-faded camera clips. Start sets
 * Playing_Start_Up_Animation to 1 and clears it after 3 s. With SOUND on, it shows the get-ready
 * audio object from 0.3 s to 2.5 s and the lets-start one from 2.3 s to 5 s, so the two overlap
 * for 0.2 s. The public Play methods are called from other scripts, such as LapCountManagerCS for
 * the lap and race-complete shots.
 */
using UnityEngine;
using System.Collections;

public class MainCamAnimationPlayerCS : MonoBehaviour {
	
	public GameObject GetReadyAudio;
	public GameObject LetsStartAudio;
	
	void Start () {
		PlayerPrefs.SetInt("Playing_Start_Up_Animation",1);
		Invoke("StartUpAnimComplete",3.0f);
		
		if(PlayerPrefs.GetInt("SOUND",0)==1){
			Invoke("PlayGetReadyAudio",0.3f);
			Invoke("DisGetReadyAudio",2.5f);
		}
		
		if(PlayerPrefs.GetInt("SOUND",0)==1){
			Invoke("PlayLetsStartAudio",2.3f);
			Invoke("DisLetsStartAudio",5.0f);
		}
	}
	
	void DisGetReadyAudio(){
		GetReadyAudio.SetActive(false);
	}
	void PlayGetReadyAudio(){
		GetReadyAudio.SetActive(true);
	}
	
	void DisLetsStartAudio(){
		LetsStartAudio.SetActive(false);
	}
	void PlayLetsStartAudio(){
		LetsStartAudio.SetActive(true);
	}
	
	
	void StartUpAnimComplete(){
		PlayerPrefs.SetInt("Playing_Start_Up_Animation",0);
		
	}
	
	public Game_Manager_CS GMCS;
	void Update () {
		// Unity's object test treats a destroyed manager as missing, so the lookup by name repeats
		// until a live manager is held.
		if(!GMCS){
			GMCS=GameObject.Find("GameManager").GetComponent<Game_Manager_CS>();
		}
		
		
	}
	
	public void PlayBoostAnim(){
		// The speed is reset to 1 before the cross-fade. The coroutine started next only waits 5.5
		// s and then ends.
		GetComponent<Animation>()["CamAnimation12_BoostNew"].speed=1f;
		GetComponent<Animation>().CrossFade("CamAnimation12_BoostNew",0.01f);
		
		StartCoroutine(boostParticlesEffect());
	}
	
	IEnumerator boostParticlesEffect(){
		yield return new WaitForSeconds(5.5f);
	}
	
	public void PlaySlowAnim(){
		GetComponent<Animation>().CrossFade("CamAnimation9_Slow",0.01f);
	}
	
	public void PlayLapCompleteAnim(){
		GetComponent<Animation>().CrossFade("CamAnimation10_Lap",0.01f);
	}
	
	public void PlayRaceCompleteAnim(){
		print("race comp anim!");
		// The int overload of Random.Range excludes its upper bound, so this picks 1 or 2 with
		// equal odds.
		switch(Random.Range(1,3)){
		case 1:
			GetComponent<Animation>().CrossFade("CamAnimation17_RaceComplete",0.01f);
			break;
		
		case 2:
			GetComponent<Animation>().CrossFade("CamAnimation18_RaceComplete2",0.01f);
			break;
			
		}
	}
	
	public void PlayRandomAnimation(){
		// Random clips are skipped while MOTION_BLUR or SLOW_EFFECT is set. Range(1,8) gives 1 to
		// 7. CamAnimation1 and CamAnimation5 each have two cases, so each plays with odds of 2/7,
		// and the other three clips play with odds of 1/7 each.
		if(PlayerPrefs.GetInt("MOTION_BLUR",0)==0 && PlayerPrefs.GetInt("SLOW_EFFECT",0)==0){
			switch(Random.Range(1,8)){
			case 1:
				GetComponent<Animation>().CrossFade("CamAnimation1",0.01f);
				break;
			
			case 2:
				GetComponent<Animation>().CrossFade("CamAnimation1",0.01f);
				break;
				
			case 3:
				GetComponent<Animation>().CrossFade("CamAnimation3",0.01f);
				break;
				
			case 4:
				GetComponent<Animation>().CrossFade("CamAnimation5",0.01f);
				break;
				
			case 5:
				GetComponent<Animation>().CrossFade("CamAnimation5",0.01f);
				break;
				
			case 6:
				GetComponent<Animation>().CrossFade("CamAnimation6",0.01f);
				break;
				
			case 7:
				GetComponent<Animation>().CrossFade("CamAnimation7",0.01f);
				break;
			}
		}
	}
}
