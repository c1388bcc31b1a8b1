using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drains the fuel gauge once the start-up animation is over, refills it on REFILL and fails the
/// level once when the tank runs dry.
/// </summary>
public class PlayerFuelManagerCS : MonoBehaviour {
	
	public bool REFILL;
	public Image FuelImage;
	// Share of a full tank used per second.
	public float FuelUseRate = 0.02f;
	public Game_Manager_CS GMCS;
	bool once;
	
	void Start () {
		// A reason stored by an earlier race would make DestroyOnFuelEndedCS act at once.
		PlayerPrefs.SetString("LEVEL_FAILED_REASON","No Reason");
	}
	
	void Update () {
		if(REFILL){
			FuelImage.fillAmount = 1;
			REFILL = false;
		}
		if(PlayerPrefs.GetInt("Playing_Start_Up_Animation",0)==0 && once==false){
			FuelImage.fillAmount -= FuelUseRate * Time.deltaTime;
			if(FuelImage.fillAmount <= 0){
				once = true;
				PlayerPrefs.SetString("LEVEL_FAILED_REASON","Fuel Ended");
				GMCS.ShowLevelFailedObjects();
			}
		}
	}
}
