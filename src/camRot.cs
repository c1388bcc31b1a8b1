using UnityEngine;

/// <summary>
/// Turns this object about Y by a moving touch's horizontal movement while CanTouch is on.
/// </summary>
public class camRot : MonoBehaviour {
	
	public bool CanTouch;
	
	void Update () {
		if(CanTouch && Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved){
			transform.localEulerAngles = transform.localEulerAngles + new Vector3(0, Input.GetTouch(0).deltaPosition.x, 0);
		}
	}
}
