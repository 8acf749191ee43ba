// Stand-in for the Google Play billing plug-in: no store is reached. A purchase answers unpaid
// unless a test's own call has put its sku in `paid`; a paid purchase is owned from then on.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
    public string productId;
    public override string ToString() { return "purchase " + productId; }
}

public class GoogleSkuInfo
{
    public string productId;
    public override string ToString() { return "sku " + productId; }
}

public static class GoogleIABManager
{
    public static Action<GooglePurchase> purchaseSucceededEvent;
    public static Action<string, int> purchaseFailedEvent;
    public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static Action<string> queryInventoryFailedEvent;
}

public static class GoogleIAB
{
    // Only a test's own call adds to paid; no start, setting or command does.
    public static readonly HashSet<string> paid = new HashSet<string>(), owned = new HashSet<string>();

    public static void init(string key) { }

    public static void queryInventory(string[] skus)
    {
        List<GooglePurchase> purchases = new List<GooglePurchase>();
        List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
        foreach (string sku in skus)
        {
            if (owned.Contains(sku)) purchases.Add(new GooglePurchase { productId = sku });
            infos.Add(new GoogleSkuInfo { productId = sku });
        }
        if (GoogleIABManager.queryInventorySucceededEvent != null) GoogleIABManager.queryInventorySucceededEvent(purchases, infos);
    }

    public static void purchaseProduct(string sku, string developerPayload)
    {
        if (!paid.Contains(sku))
        {
            Debug.Log("billing stand-in: " + sku + " not paid");
            if (GoogleIABManager.purchaseFailedEvent != null) GoogleIABManager.purchaseFailedEvent("not paid", 1);
            return;
        }
        owned.Add(sku);
        if (GoogleIABManager.purchaseSucceededEvent != null) GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = sku });
    }
}

namespace Prime31
{
    public static class Utils
    {
        public static void logObject(System.Collections.IEnumerable items)
        {
            foreach (object item in items) Debug.Log(item);
        }
    }
}
