using UnityEngine;

/// <summary>
/// Shakes this object for shake seconds around its rest position, then puts it back.
/// </summary>
public class ShakerCS : MonoBehaviour {
	
	public float shake;
	public float ShakeAmount = 0.3f;
	private Vector3 RestPosition;
	
	void Start () {
		RestPosition = transform.localPosition;
	}
	
	void Update () {
		if(shake > 0){
			transform.localPosition = RestPosition + new Vector3(Random.Range(-1f,1f),Random.Range(-1f,1f),Random.Range(-1f,1f)) * ShakeAmount;
			shake -= Time.deltaTime;
			if(shake <= 0){
				shake = 0;
				transform.localPosition = RestPosition;
			}
		}
	}
}
