/*
 * Plays the player car's lane-change clips on the attached Animation component, each cross-faded
 * over 0.2 s at LaneChangingSpeed. Start raises that speed by 0.25 at one second and again at
 * three seconds, so the default goes 1.75, then 2.0, then 2.25.
 */
using UnityEngine;

public class LaneChangerCS : MonoBehaviour {

	public float LaneChangingSpeed=1.75f;
	
	
	void Start () {
	
		Invoke("IncreaseLaneChangingSpeed",1f);
		Invoke("IncreaseLaneChangingSpeed",3f);
		
		
	}
	
	
	void Update () {
		
	}
	
	
	public void IncreaseLaneChangingSpeed(){
		LaneChangingSpeed=LaneChangingSpeed+0.25f;
	}
	
	
	
	public void PlayMovingFromMiddleToRight(){
		// The speed is set on the clip's state before the cross-fade, so each call uses whatever
		// LaneChangingSpeed holds at that moment.
		GetComponent<Animation>()["PlayerCarMovingRightFromMiddle"].speed=LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingRightFromMiddle",0.2f);
	}
	
	public void PlayMovingFromMiddleToLeft(){
		GetComponent<Animation>()["PlayerCarMovingLeftFromMiddle"].speed=LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingLeftFromMiddle",0.2f);
	}
	
	
	public void PlayMovingFromRightToMiddle(){
		GetComponent<Animation>()["PlayerCarMovingMiddleFromRight"].speed=LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingMiddleFromRight",0.2f);
	}
	
	public void PlayMovingFromLeftToMiddle(){
		GetComponent<Animation>()["PlayerCarMovingMiddleFromLeft"].speed=LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingMiddleFromLeft",0.2f);
	}
	
	
	
	
	
	public void PlayMovingFromLeftToRight(){
		GetComponent<Animation>()["PlayerCarMovingRight"].speed=LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingRight",0.2f);
	}
	
	
	public void PlayMovingFromRightToLeft(){
		GetComponent<Animation>()["PlayerCarMovingLeft"].speed=LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingLeft",0.2f);
	}
	
	
	
	
}
