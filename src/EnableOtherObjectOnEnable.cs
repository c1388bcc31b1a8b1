using UnityEngine;

/// <summary>
/// Mirrors this object's active state onto another object: it turns on after a delay, and turns off
/// on the next frame.
/// </summary>
public class EnableOtherObjectOnEnable : MonoBehaviour {

	public GameObject ObjectToEnable;
	public float DelayTime=1;


	void OnEnable()
	{
		// Each enable queues its own call, so quick enable and disable cycles can leave several
		// pending calls.
		Invoke ("EnObject", DelayTime);
	}

	void EnObject()
	{
	    ObjectToEnable.SetActive (true);
	}

	void OnDisable()
	{
		// Invoke with zero delay runs on a later frame, not inside OnDisable.
		Invoke ("DisObject", 0);
	}

	void DisObject()
	{
		ObjectToEnable.SetActive (false);
	}
}
