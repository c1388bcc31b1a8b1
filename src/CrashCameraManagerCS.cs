/*
 * Places the object at the configured Position whenever it becomes enabled.
 */
using UnityEngine;

public class CrashCameraManagerCS : MonoBehaviour {
	public Vector3 Position;
	void OnEnable () {
		
		transform.position = Position;
		
		
	}
}
