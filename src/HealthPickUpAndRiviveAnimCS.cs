/*
 * Tints a health image based on PlayerPrefs flags. While REVIVED_NOW is 1 it blinks fast for 1.5
 * s; while LOW_HEALTH is 1 it blinks slowly and hides GMCS's play-screen objects 1.5 s later.
 * Otherwise it shows NormalColor, and the revive blink takes priority over low health.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HealthPickUpAndRiviveAnimCS : MonoBehaviour 
{
	public Image MyImage;
	public Color NormalColor;
	public Color FaintColor;
	
	public float MinAlphaValue = 50f;
	public float MaxAlphaValue = 200f;
	public float BlinkingSpeedLight = 5f;
	public float BlinkingSpeedDark = 5f;
	private float temp;
	
	public bool reducing = false;                
	public bool Revive = false;
	public bool LowHealth = false;  
	
	public Game_Manager_CS GMCS;
	
	private bool Delay = false;
	
	private void Start()
	{
		temp = MaxAlphaValue+1;
		// PlayerPrefs persist between runs, so LOW_HEALTH is cleared here before Update reads it.
		PlayerPrefs.SetInt ("LOW_HEALTH", 0);
	}
	
	public void DelayFalse()
	{
		Delay = false;
	}
	
	public void ReviveFalse()
	{
		Revive = false;
	}

	IEnumerator HidePlayScreenOBJs()
	{
		yield return new WaitForSeconds(1.5f);
		GMCS.PlayScreenObjects.SetActive(false);
	}
	
	private void Update()
	{
		if (!GMCS) {
			GMCS = GameObject.Find ("GameManager").GetComponent<Game_Manager_CS> ();
		}




		if (PlayerPrefs.GetInt ("REVIVED_NOW", 0) == 1) {
			// Delay lets a fresh 1.5 s revive window start at most every 0.2 s while REVIVED_NOW
			// stays 1.
			if (Delay == false) {
				MonoBehaviour.print ("Heal");
				Delay = true;
				Invoke ("DelayFalse", 0.2f);
				Revive = true;
				Invoke ("ReviveFalse", 1.5f);
			}
		}
		if (PlayerPrefs.GetInt ("LOW_HEALTH", 0) == 0) {
			LowHealth = false;
		}
		else if (PlayerPrefs.GetInt ("LOW_HEALTH", 0) == 1) {
			LowHealth = true;
			StartCoroutine(HidePlayScreenOBJs());
		}
		if (Revive == true)	{
			BlinkingSpeedLight = 30f;
			BlinkingSpeedDark = 60f;
			
			// temp is alpha on a 0–255 scale, and its direction flips only after it passes a
			// bound, so it overshoots by up to one step. At 10 per frame it runs 201, 191 … 51, 41
			// and then climbs. Starting at MaxAlphaValue+1 makes it dim first.
			if (reducing == false && temp >= MaxAlphaValue) {
				reducing = true;
			}
			else if (reducing == true && temp <= MinAlphaValue) {
				reducing = false;
				
			}
			if (reducing == true) {
				temp -= BlinkingSpeedLight;
				
			}
			else if (reducing == false) {
				temp += BlinkingSpeedDark;
			}
			FaintColor.a = temp / 255f;
			MyImage.color = FaintColor;
		}			
		else if (LowHealth == true) {
			BlinkingSpeedLight = 10f;
			BlinkingSpeedDark = 10f;
			
			if (reducing == false && temp >= MaxAlphaValue) {
				reducing = true;
			}
			else if (reducing == true && temp <= MinAlphaValue) {
				reducing = false;
				
			}
			if (reducing == true) {
				temp -= BlinkingSpeedLight;
				
			}
			else if (reducing == false) {
				temp += BlinkingSpeedDark;
			}
			FaintColor.a = temp / 255f;
			MyImage.color = FaintColor;
		} 
		else {
			MyImage.color = NormalColor;
		}
	}
}
