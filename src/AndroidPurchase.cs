using System;
using System.Collections.Generic;
using Soomla.Store;

public class AndroidPurchase : IStoreAssets
{    
    private VirtualCurrency key;
    private List<VirtualCurrencyPack> keyPacks = new List<VirtualCurrencyPack>();

    public AndroidPurchase(string[] data)
    {
        key = new VirtualCurrency(
            "Ruby",
            string.Empty,
            "com.iapobeda"
        );

        for (int i = 0; i < data.Length; i++) {
            VirtualCurrencyPack k1Pack = new VirtualCurrencyPack(
                data[i].ToLower(),
                "Test", 
                data[i].ToLower(),
                1,
                "com.iapobeda",
                new PurchaseWithMarket(data[i].ToLower(), 20.00)
            );
            keyPacks.Add(k1Pack);
        }
    }

    public int GetVersion()
    {
        return 1;
    }
    
    public VirtualCurrency[] GetCurrencies()
    {
        return new VirtualCurrency[] { key };
    }
    
    public VirtualGood[] GetGoods()
    {
        return new VirtualGood[0];
    }

    public VirtualCurrencyPack[] GetCurrencyPacks()
    {
        return keyPacks.ToArray();
    }

    public VirtualCategory[] GetCategories()
    {
        return new VirtualCategory[0];
    }
}
