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
		Invoke ("EnObject", DelayTime);
	}

	void EnObject()
	{
	    ObjectToEnable.SetActive (true);
	}

	void OnDisable()
	{
		// A pending enable is cancelled, so the other object stays off. Invoke with zero delay runs
		// on a later frame, not inside OnDisable.
		CancelInvoke ();
		Invoke ("DisObject", 0);
	}

	void DisObject()
	{
		ObjectToEnable.SetActive (false);
	}
}
