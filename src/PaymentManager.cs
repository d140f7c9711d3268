/*
 * Sells currency packs through Soomla and reports each outcome to one-shot callbacks.
 * Initialization loads the pay items and builds the AndroidPurchase catalog from their pack names.
 * Start then subscribes to store events and passes that catalog to SoomlaStore.Initialize, so
 * Initialization has to run first. BuyCoins stores the callbacks, finds the item by id and starts
 * a market purchase by pack name. The purchase or cancel event then invokes the matching callback
 * and clears both.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

public class PaymentManager : MonoBehaviour
{
    private static PaymentManager _instance;
    private AndroidPurchase storeAssets;
    private Action<PayItem> successPay;
    private Action failPay;
    private List<PayItem> packs;

    public static PaymentManager Instance
    {
        get
        {
            // Lazily creates a GameObject named "PaymentManager" that hosts the component; Start
            // also assigns itself here.
            if (_instance == null)
            {
                var go = new GameObject();
                _instance = go.AddComponent<PaymentManager>();
                go.name = "PaymentManager";
            }

            return _instance;
        }
    }

    public void Initialization()
    {
        packs = ItemDataLoader.LoadPayItems();

        string[] packNames = new string[packs.Count];

        for (int i = 0; i < packs.Count; i++)
        {
            packNames[i] = packs[i].PackName;
        }
        
        storeAssets = new AndroidPurchase(packNames);
    }
    
    private void Start()
    {
        _instance = this;
        
        StoreEvents.OnMarketPurchase += FinishBuy;
        StoreEvents.OnSoomlaStoreInitialized += InitializationSuccess;
        StoreEvents.OnMarketPurchaseCancelled += CancelPurchase;

        SoomlaStore.Initialize(storeAssets);
    }

    public void BuyCoins(int id, Action<PayItem> success, Action fail)
    {
        // Only one pending pair of callbacks is kept, so a second call replaces the first.
        successPay = success;
        failPay = fail;
        
        PayItem payItem =
            packs.Find(pack => pack.Id == id);

        if (payItem == null)
        {
            Debug.LogError("[PaymentManager] item not found " + id);
            return;
        }
        else
        {
            Debug.LogError(payItem.PackName);
        }

        SoomlaStore.BuyMarketItem(payItem.PackName, "access");
    }
    
    private void InitializationSuccess()
    {
        Debug.LogError("[Soomla] Init success");
    }

    private void FinishBuy(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
    {
        // The match is against the name the catalog gave the pack, which is the lowercased
        // PackName.
        PayItem payItem =
            packs.Find(pack => pack.PackName == pvi.Name);
        
        if(successPay != null)
            successPay(payItem);

        successPay = null;
        failPay = null;
    }

    private void CancelPurchase(PurchasableVirtualItem pvi)
    {
        if(failPay != null)
            failPay();
        
        successPay = null;
        failPay = null;
    }
}
