using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// While enabled, eases the level list's scrollbar toward the nearest of the five level stops.
/// </summary>
public class ScrollManager : MonoBehaviour {
	
	public Scrollbar SB;
	public float SnapSpeed = 10f;
	
	void Update () {
		// The stops are 0, 0.25, 0.5, 0.75 and 1, one for each level entry.
		float stop = Mathf.RoundToInt(SB.value * 4) / 4f;
		SB.value = Mathf.Lerp(SB.value, stop, Time.deltaTime * SnapSpeed);
	}
}
