/*
 * Gives an opponent driver's body and helmet one shared material, picked at random from six, each
 * time the object is enabled, and never repeats the previous pick. OnEnable calls
 * ChooseRandomColor. That method reads CurrentColor, rolls among the materials not in use, and
 * writes the result to this object's SkinnedMeshRenderer and to HelmetRenderer. It then stores the
 * new index.
 */
using UnityEngine;

public class DriverColorManagerOpp : MonoBehaviour {

	/// <summary>
	/// Mat1 to Mat6 correspond to CurrentColor values 1 to 6. Every one of them can be picked, so
	/// each should be assigned in the inspector.
	/// </summary>
	public Material Mat1;
	public Material Mat2;
	public Material Mat3;
	public Material Mat4;
	public Material Mat5;
	public Material Mat6;
	
	/// <summary>
	/// Always gets the same material as the body renderer, so helmet and suit match.
	/// </summary>
	public SkinnedMeshRenderer HelmetRenderer;
	/// <summary>
	/// Zero, the int default, means no material has been chosen yet. After any call it holds 1 to
	/// 6. Nothing resets it on disable, so the next enable avoids the colour used last time.
	/// </summary>
	int CurrentColor;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnEnable()
	{
		// Runs on every enable, including the first one. An object that is switched off and on
		// again therefore comes back in a different colour.
		ChooseRandomColor ();
	}

	public void ChooseRandomColor()
	{
		// For the first pick, Random.Range with int arguments excludes its upper bound. Range(1,7)
		// yields 1 to 6 with equal chance, and case n applies MatN.
		if (CurrentColor == 0) {

			switch(Random.Range(1,7))
			{
			case 1:
			{
				// The body renderer is fetched with GetComponent, so it must sit on the same
				// GameObject as this script.
				GetComponent<SkinnedMeshRenderer>().material = Mat1;
				HelmetRenderer.material = Mat1;
				CurrentColor = 1;
				break;
			}
				
				
			case 2:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat2;
				HelmetRenderer.material = Mat2;
				CurrentColor = 2;
				break;
			}
				
				
			case 3:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat3;
				HelmetRenderer.material = Mat3;
				CurrentColor = 3;
				break;
			}
				
				
			case 4:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat4;
				HelmetRenderer.material = Mat4;
				CurrentColor = 4;
				break;
			}
				
				
			case 5:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat5;
				HelmetRenderer.material = Mat5;
				CurrentColor = 5;
				break;
			}
				
				
			case 6:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat6;
				HelmetRenderer.material = Mat6;
				CurrentColor = 6;
				break;
			}
			}
		} else if (CurrentColor == 1) {
			// Once a colour is set, Range(1,6) yields 1 to 5. The five cases list the other five
			// materials in ascending order, skipping the current one. For example, with
			// CurrentColor 1, roll 1 gives Mat2 and roll 5 gives Mat6. Adding a material means
			// editing every branch.
			switch(Random.Range(1,6))
			{
			case 1:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat2;
				HelmetRenderer.material = Mat2;
				CurrentColor = 2;
				break;
			}
			
				
			case 2:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat3;
				HelmetRenderer.material = Mat3;
				CurrentColor = 3;
				break;
			}
				
				
			case 3:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat4;
				HelmetRenderer.material = Mat4;
				CurrentColor = 4;
				break;
			}
				
				
			case 4:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat5;
				HelmetRenderer.material = Mat5;
				CurrentColor = 5;
				break;
			}
				
				
			case 5:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat6;
				HelmetRenderer.material = Mat6;
				CurrentColor = 6;
				break;
			}
			}
		}else if (CurrentColor == 2) {
			// Mat2 is skipped: roll 1 gives Mat1, and rolls 2 to 5 give Mat3 to Mat6.
			switch(Random.Range(1,6))
			{
			case 1:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat1;
				HelmetRenderer.material = Mat1;
				CurrentColor = 1;
				break;
			}
				
				
			case 2:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat3;
				HelmetRenderer.material = Mat3;
				CurrentColor = 3;
				break;
			}
				
				
			case 3:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat4;
				HelmetRenderer.material = Mat4;
				CurrentColor = 4;
				break;
			}
				
				
			case 4:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat5;
				HelmetRenderer.material = Mat5;
				CurrentColor = 5;
				break;
			}
				
				
			case 5:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat6;
				HelmetRenderer.material = Mat6;
				CurrentColor = 6;
				break;
			}
			}
		}else if (CurrentColor == 3) {
			// Mat3 is skipped, so roll 3 gives Mat4, not Mat3.
			switch(Random.Range(1,6))
			{
			case 1:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat1;
				HelmetRenderer.material = Mat1;
				CurrentColor = 1;
				break;
			}
				
				
			case 2:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat2;
				HelmetRenderer.material = Mat2;
				CurrentColor = 2;
				break;
			}
				
				
			case 3:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat4;
				HelmetRenderer.material = Mat4;
				CurrentColor = 4;
				break;
			}
				
				
			case 4:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat5;
				HelmetRenderer.material = Mat5;
				CurrentColor = 5;
				break;
			}
				
				
			case 5:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat6;
				HelmetRenderer.material = Mat6;
				CurrentColor = 6;
				break;
			}
			}
		}else if (CurrentColor == 4) {
			// Mat4 is skipped: rolls 1 to 3 map straight to Mat1 to Mat3, and rolls 4 and 5 shift
			// up to Mat5 and Mat6.
			switch(Random.Range(1,6))
			{
			case 1:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat1;
				HelmetRenderer.material = Mat1;
				CurrentColor = 1;
				break;
			}
				
				
			case 2:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat2;
				HelmetRenderer.material = Mat2;
				CurrentColor = 2;
				break;
			}
				
				
			case 3:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat3;
				HelmetRenderer.material = Mat3;
				CurrentColor = 3;
				break;
			}
				
				
			case 4:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat5;
				HelmetRenderer.material = Mat5;
				CurrentColor = 5;
				break;
			}
				
				
			case 5:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat6;
				HelmetRenderer.material = Mat6;
				CurrentColor = 6;
				break;
			}
			}
		}else if (CurrentColor == 5) {
			// Mat5 is skipped, so roll 5 gives Mat6.
			switch(Random.Range(1,6))
			{
			case 1:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat1;
				HelmetRenderer.material = Mat1;
				CurrentColor = 1;
				break;
			}
				
				
			case 2:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat2;
				HelmetRenderer.material = Mat2;
				CurrentColor = 2;
				break;
			}
				
				
			case 3:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat3;
				HelmetRenderer.material = Mat3;
				CurrentColor = 3;
				break;
			}
				
				
			case 4:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat4;
				HelmetRenderer.material = Mat4;
				CurrentColor = 4;
				break;
			}
				
				
			case 5:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat6;
				HelmetRenderer.material = Mat6;
				CurrentColor = 6;
				break;
			}
			}
		}else if (CurrentColor == 6) {
			// Mat6 is skipped, so rolls 1 to 5 map straight to Mat1 to Mat5.
			switch(Random.Range(1,6))
			{
			case 1:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat1;
				HelmetRenderer.material = Mat1;
				CurrentColor = 1;
				break;
			}
				
				
			case 2:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat2;
				HelmetRenderer.material = Mat2;
				CurrentColor = 2;
				break;
			}
				
				
			case 3:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat3;
				HelmetRenderer.material = Mat3;
				CurrentColor = 3;
				break;
			}
				
				
			case 4:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat4;
				HelmetRenderer.material = Mat4;
				CurrentColor = 4;
				break;
			}
				
				
			case 5:
			{
				GetComponent<SkinnedMeshRenderer>().material = Mat5;
				HelmetRenderer.material = Mat5;
				CurrentColor = 5;
				break;
			}
			}
		}




	}


}
