/*
 * Shows remaining health as a whole percentage each frame; with MaxCarHitValue 200 and CarHitValue
 * 50, (200−50)/200×100 gives 75%.
 */
using UnityEngine;
using UnityEngine.UI;  // Use UI namespace

public class HealthPercDisp : MonoBehaviour 
{
	public Text HealtText;
	public CollisionDetectorCS CDCS;
	private float temp;
	private float temp2;
	private float temp3;

	private void Start()
	{
	
	}

	private void Update()
	{
		temp = CDCS.MaxCarHitValue - CDCS.CarHitValue;
		temp2 = (temp / CDCS.MaxCarHitValue) * 100;
		temp3 = Mathf.RoundToInt (temp2);
		HealtText.text = string.Empty + temp3 + "%";
	}
}
