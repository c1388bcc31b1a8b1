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
		// Capped at 2. Up to 100 the size is speed / 50, so 50 gives 1 and 100 gives 2, matching
		// the cap above it.
		if (PlayerHomove.speed > 100) {
			PS.startSize = 2;

		} else {

			PS.startSize = PlayerHomove.speed / 50;
		}



	
	}
}
