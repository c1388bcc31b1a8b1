/*
 * Shows the tutorial completion objects when its method is called.
 */
using UnityEngine;

public class TutorialManagerNew : MonoBehaviour {
	
	public GameObject TutorialCompleteObjects;
	
	public void ShowTutorialCompleteObjects(){
		TutorialCompleteObjects.SetActive(true);
	}
}
