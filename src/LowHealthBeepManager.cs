using UnityEngine;

public class LowHealthBeepManager : MonoBehaviour {

	public AudioSource MyAudio;
	public float MinVolume;
	public float MaxVolume = 1.0f;
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

		// Full volume only while unpaused by flag and time is running.
		if (PlayerPrefs.GetInt("IS_PAUSED",0) == 0 && Time.timeScale != 0)
		{
			MyAudio.volume = MaxVolume;
		}
		else
		{
			MyAudio.volume = MinVolume;
		}

	}
}
