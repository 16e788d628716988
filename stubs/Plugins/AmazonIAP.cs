// Stand-in for the Amazon in-app purchase plug-in: there is no store here; requests are logged and never answered
// (the code listens to none of this plug-in's events), so nothing is ever bought.
using UnityEngine;

public static class AmazonIAP
{
	public static void initiateItemDataRequest(string[] skus) { Debug.Log("AmazonIAP: no store for item data " + string.Join(",", skus)); }
	public static void initiatePurchaseRequest(string sku) { Debug.Log("AmazonIAP: no store to buy " + sku); }
}
