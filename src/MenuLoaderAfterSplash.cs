using UnityEngine;

public class MenuLoaderAfterSplash : MonoBehaviour {
	
	public string SceneName = "Enter Scene Name Here!";
	/// <summary>
	/// Use this for changing the delay between Logo and Menu load default is one
	/// </summary>
	public float LoadingDelay = 1.0f;

	// Use this for initialization
	void Start () {
		// After LoadingDelay seconds; SceneName must match a scene in the build settings.
		Invoke("LM", LoadingDelay);

	}

	/// <summary>
	/// Load the Menu
	/// </summary>
	void LM() {

		Application.LoadLevel(SceneName);
	}

}
