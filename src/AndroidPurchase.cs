/*
 * Builds the catalog handed to Soomla, made of one currency plus one currency pack for each given
 * name, with no goods or categories. Each name is lowercased and used as the pack's name, its item
 * id and its market product id, so purchases are reported back under the lowercased name.
 */
using System;
using System.Collections.Generic;
using Soomla.Store;

public class AndroidPurchase : IStoreAssets
{    
    private VirtualCurrency currency;
    private List<VirtualCurrencyPack> packs = new List<VirtualCurrencyPack>();

    public AndroidPurchase(string[] packNames)
    {
        currency = new VirtualCurrency(
            "Ruby",
            string.Empty,
            "com.iapobeda"
        );

        for (int i = 0; i < packNames.Length; i++) {
            // Each pack grants 1 unit of the currency and carries a market price of 20.00. For
            // example, "Gold" yields a name, item id and product id of "gold".
            VirtualCurrencyPack pack = new VirtualCurrencyPack(
                packNames[i].ToLower(),
                "Test", 
                packNames[i].ToLower(),
                1,
                "com.iapobeda",
                new PurchaseWithMarket(packNames[i].ToLower(), 20.00)
            );
            packs.Add(pack);
        }
    }

    public int GetVersion()
    {
        return 1;
    }
    
    public VirtualCurrency[] GetCurrencies()
    {
        return new VirtualCurrency[] { currency };
    }
    
    public VirtualGood[] GetGoods()
    {
        // Empty arrays are returned here rather than null.
        return new VirtualGood[0];
    }

    public VirtualCurrencyPack[] GetCurrencyPacks()
    {
        return packs.ToArray();
    }

    public VirtualCategory[] GetCategories()
    {
        return new VirtualCategory[0];
    }
}
