using UnityEngine;

/// <summary>
/// Moves the player car one lane toward the touched half of the screen, playing the matching
/// LaneChangerCS clip.
/// </summary>
public class PlayerCarAI_CS : MonoBehaviour {
	
	// -1 left, 0 middle, 1 right.
	public int CarLane;
	// Written by the camera cube while the car is in a turn.
	public bool AtTurn;
	
	void Update () {
		for(int i = 0; i < Input.touchCount; ++i) {
			if(Input.GetTouch(i).phase == TouchPhase.Began) {
				if(Input.GetTouch(i).position.x > Screen.width / 2) {
					MoveRight();
				}else{
					MoveLeft();
				}
			}
		}
	}
	
	void MoveRight(){
		if(CarLane == 0){
			GetComponent<LaneChangerCS>().PlayMovingFromMiddleToRight();
			CarLane = 1;
		}else if(CarLane == -1){
			GetComponent<LaneChangerCS>().PlayMovingFromLeftToMiddle();
			CarLane = 0;
		}
	}
	
	void MoveLeft(){
		if(CarLane == 0){
			GetComponent<LaneChangerCS>().PlayMovingFromMiddleToLeft();
			CarLane = -1;
		}else if(CarLane == 1){
			GetComponent<LaneChangerCS>().PlayMovingFromRightToMiddle();
			CarLane = 0;
		}
	}
}
