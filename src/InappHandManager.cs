/*
 * Hides its own GameObject DeactivationTime seconds after each time it is enabled.
 */
using UnityEngine;

public class InappHandManager : MonoBehaviour {

	public float DeactivationTime = 3f;
	
	void OnEnable(){
		Invoke("DisableMe", DeactivationTime);
	}
	
	void DisableMe(){
		gameObject.SetActive(false);
	}
}
