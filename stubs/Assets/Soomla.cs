// Stand-in for the Soomla store plug-in, a billing service. It is not Soomla and sells nothing:
// every purchase answers unpaid (OnMarketPurchaseCancelled). Only a test's own call
// (SoomlaStore.AnswerPaidForTests, visible to the test assembly alone) makes it answer paid.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("GameTests")]

namespace Soomla.Store
{
    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public abstract class PurchaseType
    {
    }

    public class PurchaseWithMarket : PurchaseType
    {
        /// <summary>
        /// The price is ignored here, unlike Soomla, which keeps it on the market item.
        /// </summary>
        public PurchaseWithMarket(string productId, double price)
        {
            ProductId = productId;
        }

        public string ProductId { get; private set; }
    }

    public abstract class VirtualItem
    {
        /// <summary>
        /// Only the name is kept, and the description and item id are ignored, unlike Soomla, which
        /// exposes them, among them the ItemId.
        /// </summary>
        protected VirtualItem(string name, string description, string itemId)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId)
        {
        }
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId)
        {
            PurchaseType = purchaseType;
        }

        public PurchaseType PurchaseType { get; private set; }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        /// <summary>
        /// The currency amount and currency item id are ignored, so a pack here carries no amount,
        /// unlike Soomla's pack, which keeps both.
        /// </summary>
        public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType)
        {
        }
    }

    public class VirtualGood
    {
    }

    public class VirtualCategory
    {
    }

    public static class StoreEvents
    {
        public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
        public static Action OnSoomlaStoreInitialized = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
    }

    public static class SoomlaStore
    {
        private static IStoreAssets assets;
        private static bool answerPaid = false;

        /// <summary>
        /// Only a test calls this: from then on a purchase answers paid.
        /// </summary>
        internal static void AnswerPaidForTests(bool paid)
        {
            answerPaid = paid;
        }

        public static void Initialize(IStoreAssets storeAssets)
        {
            assets = storeAssets;
            StoreEvents.OnSoomlaStoreInitialized();
        }

        public static void BuyMarketItem(string productId, string payload)
        {
            VirtualCurrencyPack pack = assets == null ? null : assets.GetCurrencyPacks()
                .FirstOrDefault(p => ((PurchaseWithMarket)p.PurchaseType).ProductId == productId);
            if (pack == null)
            {
                Debug.LogError("[Soomla stand-in] no market item " + productId);
                return;
            }
            if (answerPaid)
            {
                StoreEvents.OnMarketPurchase(pack, payload, new Dictionary<string, string>());
            }
            else
            {
                StoreEvents.OnMarketPurchaseCancelled(pack);
            }
        }
    }
}
