/*
 * Sells pickup packs for in-game cash stored in PlayerPrefs, and plays a Unity Ads rewarded video
 * for the "revives" id. Buy matches the id against fixed pack names. Each pack checks TOTAL_CASH
 * against its price, adds pickups to SLOW_PICKUP_NUMBERS, BOOST_PICKUP_NUMBERS or both, deducts
 * the price, then calls ShowPlayScreenObjects on Game_Manager_CS. The video's outcome goes to
 * HandleShowResult, which grants 3000 cash only on a finished view and closes the revive dialog in
 * every outcome. OnEnable initializes Advertisement so that later ad calls have a service to work
 * with.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class InappPurchases_Multiple : MonoBehaviour
{	
	
	public string publicKey = "//DEVELOPER_PUBLIC_KEY//";

	string status = "NuLL";

	
	void Start (){}
	
	void OnEnable()
	{	

		verify();

		// Initializes Unity Ads with test mode off, which is the second argument set to false.
		// This runs again each time the object is enabled.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}

	void OnDisable (){ }

	public void Buy(string currentID)
	{
	

		// The comparisons are case-sensitive, and an id that matches no branch does nothing. For
		// example, with TOTAL_CASH at 3500, "slowmotionspack5" leaves 500 cash and adds 5 slow
		// pickups. With 2999 cash, nothing changes.
		if (currentID == "slowmotionspack5")
		{
			if (PlayerPrefs.GetInt("TOTAL_CASH") >= 3000)
			{
					// Reading with a default of 0 lets the first purchase start the count from
					// zero when the key has not been written yet.
					PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS",PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS", 0) + 5);
					PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH", 0) - 3000);

					FindObjectOfType<Game_Manager_CS> ().GetComponent<Game_Manager_CS> ().ShowPlayScreenObjects ();
				
			}
		}
		else if (currentID == "boostpack10")
		{
			if (PlayerPrefs.GetInt("TOTAL_CASH") >= 10000)
			{
					PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS",PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0) + 10);
					PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH", 0) - 10000);
			
				FindObjectOfType<Game_Manager_CS> ().GetComponent<Game_Manager_CS> ().ShowPlayScreenObjects ();
				
			}
		}

		
		else if (currentID == "boostpack25")
		{

			if (PlayerPrefs.GetInt("TOTAL_CASH") >= 20000)
			{
				
			
					PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS",PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0) + 25);
					PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH", 0) - 20000);
			
				FindObjectOfType<Game_Manager_CS> ().GetComponent<Game_Manager_CS> ().ShowPlayScreenObjects ();
				
			}
		}
		
		
		
		else if (currentID == "slowmotionspack10")
		{

			if (PlayerPrefs.GetInt("TOTAL_CASH") >= 5000)
			{
				PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS",PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS", 0) + 10);
				PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH", 0) - 5000);
			
				FindObjectOfType<Game_Manager_CS> ().GetComponent<Game_Manager_CS> ().ShowPlayScreenObjects ();
				
			}
		}
		
		
		else if (currentID == "slowmotionspack25")
		{

			if (PlayerPrefs.GetInt("TOTAL_CASH") >= 10000)
			{
				
				PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS",PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS", 0) + 25);
				PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH", 0) - 10000);
				
				FindObjectOfType<Game_Manager_CS> ().GetComponent<Game_Manager_CS> ().ShowPlayScreenObjects ();
				
			}
		}



		
		
		else if (currentID == "boostandslowmotionspack")
		{

			// The combined pack costs 50000 and grants 30 of each pickup type.
			if (PlayerPrefs.GetInt("TOTAL_CASH", 0) >= 50000)
			{
				
			
					PlayerPrefs.SetInt("BOOST_PICKUP_NUMBERS",PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0) + 30);
					PlayerPrefs.SetInt("SLOW_PICKUP_NUMBERS",PlayerPrefs.GetInt("SLOW_PICKUP_NUMBERS", 0) + 30);
					PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH", 0) - 50000);
			
					FindObjectOfType<Game_Manager_CS> ().GetComponent<Game_Manager_CS> ().ShowPlayScreenObjects ();
					
				
				
			}
		}

		// revives 
		else if (currentID == "revives")
		{
			// Revives cost no cash. The reward, if any, arrives later through HandleShowResult
			// rather than here.
			PlayRewardedVideo();

		}
	}
	
	
	
	
	
	void verify()
	{
		
		status = "Verify function";
		
	}
	
	void verification(string data, string signature)
	{

		status = "verificationverification";
	
	

	}
	
	
	
	public void PlayRewardedVideo ()
	{

		ShowOptions options = new ShowOptions();

		options.resultCallback = HandleShowResult;     
		
		// If no ad is ready, nothing is shown and HandleShowResult never runs. In that case no
		// cash is granted and DisableRevInappdialog is not called.
		if (Advertisement.IsReady () )
		{
			Advertisement.Show("rewardedVideo",options);
		}
	}

	
	void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("Video completed. User rewarded  credits.");
			
			// A finished view adds 3000 cash, so a balance of 1200 becomes 4200.
			PlayerPrefs.SetInt("TOTAL_CASH",PlayerPrefs.GetInt("TOTAL_CASH", 0) + 3000);
			
			// GameObject.Find matches by name and finds only active objects. An active object
			// named ReviveTimeImage with ReviveCancelManagerCS attached must exist in the scene.
			GameObject.Find("ReviveTimeImage").GetComponent<ReviveCancelManagerCS>().DisableRevInappdialog();

			break;
		case ShowResult.Skipped:
			
			
			
			
			// A skipped view closes the dialog just like a finished one, but grants no cash.
			GameObject.Find("ReviveTimeImage").GetComponent<ReviveCancelManagerCS>().DisableRevInappdialog();

			Debug.LogWarning("Video was skipped.");
			
			break;
		case ShowResult.Failed:
			
			
			GameObject.Find("ReviveTimeImage").GetComponent<ReviveCancelManagerCS>().DisableRevInappdialog();
			
			Debug.LogError("Video failed to show.");
			break;
		}
	}
	
	

}
