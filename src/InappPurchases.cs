/*
 * Hands a purchase request for an item id and publicKey to Billing.Store, with verification as the
 * callback, which sets the CAN_SHOW_ADS preference to 1.
 */
using UnityEngine;

public class InappPurchases : MonoBehaviour
{	
	
	public string publicKey = "//DEVELOPER_PUBLIC_KEY//";
	
	
	void Start (){}
	
	void OnEnable()
	{	
	}

	void OnDisable (){ }

	public void Buy(string sku)
	{
		Billing.Store.Purchase(sku, publicKey, verification);
	}
	
	void verify()
	{
		
		PlayerPrefs.SetInt("CAN_SHOW_ADS", 1);
		
	}

	void verification(string data, string signature)
	{
		verify();
	}
}
