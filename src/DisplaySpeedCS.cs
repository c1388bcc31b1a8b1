using UnityEngine;
using UnityEngine.UI;
public class DisplaySpeedCS : MonoBehaviour {

	public hoMove ParentIMove;
    public float Mutiplier = 2.0f;
	public Text MyText;
	private float temp;
	void Start () {
		temp = 150;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The cap applies to the shown value, the speed times the multiplier; with the default of
		// 2.0, a raw 200 shows as 380MPH.
		if(ParentIMove.speed*Mutiplier >380)
		{
            MyText.text ="380MPH";
		}
		else{
        MyText.text = (int)(ParentIMove.speed*Mutiplier)+"MPH";
		}
	
	}
}
