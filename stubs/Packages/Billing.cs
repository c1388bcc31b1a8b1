// Stand-in for the app store's billing service (no store can be reached here): a purchase answers
// unpaid and calls nothing back. Only a test's own call to SetPaid makes purchases paid; then the
// purchase data and its signature go to the caller's callback.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Billing
{
	public static class Store
	{
		static bool paid;

		public static void SetPaid(bool value) => paid = value;

		public static void Purchase(string sku, string publicKey, Action<string, string> onPurchased)
		{
			if (!paid)
			{
				Console.WriteLine("purchase " + sku + ": not paid");
				return;
			}
			string data = "{\"productId\":\"" + sku + "\"}";
			onPurchased(data, Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(publicKey + data))));
		}
	}
}
