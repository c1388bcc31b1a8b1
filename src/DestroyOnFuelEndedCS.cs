using UnityEngine;
public class DestroyOnFuelEndedCS : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Polls the stored fail reason every frame and removes this object once the fuel has run
		// out.
		if(	PlayerPrefs.GetString ("LEVEL_FAILED_REASON","No Reason")== "Fuel Ended"){
		
		Destroy(gameObject);
		}
	
	}
}
