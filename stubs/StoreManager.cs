// Stand-in for the in-app billing service: a plain replacement with no store behind it. Every
// purchase answers unpaid; only a test that sets testPays gets a paid answer. Restore restores
// nothing.
using System.Collections.Generic;
using UnityEngine;

public class StoreManager : MonoBehaviour
{
	public static bool testPays;	// set by tests only
	public static List<string> Purchases = new List<string> ();
	public static int Restores;

	public static void Reset ()
	{
		testPays = false;
		Purchases.Clear ();
		Restores = 0;
	}

	public void PurchasePackage (string package)
	{
		Purchases.Add (package);
		GameManager.Instance.PurchaseProductResult (package, testPays, "", "");
	}

	public void RestoreCompletedTransactions ()
	{
		Restores++;
	}
}
