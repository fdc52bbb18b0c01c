// Stand-in for the Prime31 Google Play billing plugin. It answers unpaid: the inventory holds no
// purchase and a purchase fails. Only a test's own call (markBought) may mark a product as bought.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31.Amazon { }

namespace Prime31
{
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
        public static event Action<GooglePurchase> purchaseSucceededEvent;
        public static event Action<string, int> purchaseFailedEvent;
        public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static event Action<string> queryInventoryFailedEvent;

        internal static void Purchased(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
        internal static void PurchaseFailed(string error, int code) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, code); }
        internal static void Inventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }

        internal static void Reset()
        {
            purchaseSucceededEvent = null;
            purchaseFailedEvent = null;
            queryInventorySucceededEvent = null;
            queryInventoryFailedEvent = null;
        }
    }

    public static class GoogleIAB
    {
        static readonly List<string> mBought = new List<string>();

        // For tests only.
        internal static void markBought(string productId) { mBought.Add(productId); }
        internal static void Reset() { mBought.Clear(); GoogleIABManager.Reset(); }

        public static void init(string publicKey) { Debug.Log("GoogleIAB: billing started"); }

        public static void queryInventory(string[] skus)
        {
            List<GooglePurchase> purchases = new List<GooglePurchase>();
            List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
            foreach (string sku in skus)
            {
                infos.Add(new GoogleSkuInfo { productId = sku });
                if (mBought.Contains(sku))
                    purchases.Add(new GooglePurchase { productId = sku });
            }
            GoogleIABManager.Inventory(purchases, infos);
        }

        /// <summary>
        /// This stub answers at once, with no store dialog. It succeeds only for an id given to
        /// markBought and otherwise raises purchaseFailedEvent with "not paid" and code 1, whereas
        /// the plugin hands the purchase to Google Play.
        /// </summary>
        public static void purchaseProduct(string sku, string developerPayload)
        {
            if (mBought.Contains(sku))
            {
                Debug.Log("GoogleIAB: purchase of " + sku + " succeeded");
                GoogleIABManager.Purchased(new GooglePurchase { productId = sku });
                return;
            }
            Debug.Log("GoogleIAB: purchase of " + sku + " failed: not paid");
            GoogleIABManager.PurchaseFailed("not paid", 1);
        }
    }

    public static class Utils
    {
        public static void logObject(object obj)
        {
            List<string> items = new List<string>();
            foreach (object item in (IEnumerable)obj)
                items.Add(item.ToString());
            Debug.Log("[" + string.Join(", ", items) + "]");
        }
    }
}
