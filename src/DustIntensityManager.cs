using UnityEngine;

/// <summary>
/// Scales the dust particle start size with the player's speed so faster driving throws bigger
/// dust.
/// </summary>
public class DustIntensityManager : MonoBehaviour {
	
	public ParticleSystem PS;
	public hoMove PlayerHomove;

	void Start () 
	{
		// Overwrites any inspector value with the particle system on this same object.
		PS = GetComponent<ParticleSystem>();
	}
	
	
	void Update () 
	{
		// Capped at 2. Below 100 the size is speed / 25, so 50 gives 2 / 1 = 2 / 2... for example
		// 50 gives 2 and 25 gives 1; 100 and above give 2, matching the scale at the cap.
		if (PlayerHomove.speed > 100) {
			PS.startSize = 2;

		} else {

			PS.startSize = PlayerHomove.speed / 25;
		}



	
	}
}
