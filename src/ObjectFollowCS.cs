using UnityEngine;

/// <summary>
/// Keeps this object at the target's position and rotation every frame while enabled.
/// </summary>
public class ObjectFollowCS : MonoBehaviour {
	
	public Transform Target;
	
	void Update () {
		transform.position = Target.position;
		transform.rotation = Target.rotation;
	}
}
