// Stand-in for the Google Play billing plugin (GoogleIAB and its events). There is no store here, so
// it answers unpaid: the inventory holds no purchase and no price, a purchase fails and so does a
// consume. Only a test's own call to AnswerPaid makes it answer paid for that product.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
	public string price;
}

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void Inventory() => queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), new List<GoogleSkuInfo>());

	internal static void Purchase(string sku, bool paid)
	{
		if (paid) purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else purchaseFailedEvent?.Invoke("Purchase of " + sku + " not paid", 1);
	}

	internal static void Consume(string sku, bool paid)
	{
		if (paid) consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else consumePurchaseFailedEvent?.Invoke("Nothing owned to consume: " + sku);
	}
}

public static class GoogleIAB
{
	static readonly HashSet<string> paid = new HashSet<string>();

	/// <summary>For tests only: the store answers paid for this product from now on.</summary>
	public static void AnswerPaid(string sku) => paid.Add(sku);

	public static void Forget() => paid.Clear();

	public static void init(string publicKey) => Debug.Log("Billing: init");

	public static void queryInventory(string[] skus) => GoogleIABManager.Inventory();

	public static void purchaseProduct(string sku)
	{
		Debug.Log("Billing: purchase " + sku + (paid.Contains(sku) ? " paid" : " not paid"));
		GoogleIABManager.Purchase(sku, paid.Contains(sku));
	}

	public static void consumeProduct(string sku) => GoogleIABManager.Consume(sku, paid.Contains(sku));
}
