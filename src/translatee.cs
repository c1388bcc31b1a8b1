using UnityEngine;

/// <summary>
/// Moves this object up by TranslationSpeedY units per second.
/// </summary>
public class translatee : MonoBehaviour {
	
	public float TranslationSpeedY;
	
	void Update () {
		transform.position = transform.position + Vector3.up * TranslationSpeedY * Time.deltaTime;
	}
}
