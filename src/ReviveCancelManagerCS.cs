/*
 * Switches off the revive dialog when its method is called.
 */
using UnityEngine;

public class ReviveCancelManagerCS : MonoBehaviour {
	
	public GameObject RevInappDialog;
	
	public void DisableRevInappdialog(){
		RevInappDialog.SetActive(false);
	}
}
