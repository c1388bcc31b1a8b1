/*
 * Raises LaneChangingSpeed on this object's LaneChangerCS as the lap count from LapCountManagerCS
 * goes up, checking it every frame.
 */
using UnityEngine;

public class LaneChangeAnimSpeedManager : MonoBehaviour {
	
	public LapCountManagerCS LCM;


	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Laps 2 through 8 map to speeds from 2.4 up to 3.0 in steps of 0.1. Lap 1 or any lap
		// above 8 leaves the speed as it is, so after lap 8 it stays at 3.
		if (LCM.CurrentLap == 2)
		{
			// On a matching lap, this fetches the component and sets the same value again on every
			// frame.
			gameObject.GetComponent<LaneChangerCS>().LaneChangingSpeed = 2.4f;
		}

		else if (LCM.CurrentLap == 3)
		{
			gameObject.GetComponent<LaneChangerCS>().LaneChangingSpeed = 2.5f;
		}

		else if (LCM.CurrentLap == 4)
		{

			gameObject.GetComponent<LaneChangerCS>().LaneChangingSpeed = 2.6f;
		}
		else if (LCM.CurrentLap == 5)
		{
			
			gameObject.GetComponent<LaneChangerCS>().LaneChangingSpeed = 2.7f;
		}


		else if (LCM.CurrentLap == 6)
		{
			
			gameObject.GetComponent<LaneChangerCS>().LaneChangingSpeed = 2.8f;
		}


		else if (LCM.CurrentLap == 7)
		{
			
			gameObject.GetComponent<LaneChangerCS>().LaneChangingSpeed = 2.9f;
		}
		
		else if (LCM.CurrentLap == 8)
		{
			
			gameObject.GetComponent<LaneChangerCS>().LaneChangingSpeed = 3;
		}
	
	}
}
