/*
 * Gives the scroll panel a leftward velocity of 3000 when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class InappSceneFirstTimeAnim : MonoBehaviour {
	

	public ScrollRect PanelRect;
	
	void Start (){
		
		PanelRect.velocity = new Vector2(-3000f, 0f);
		
	}
	
}
