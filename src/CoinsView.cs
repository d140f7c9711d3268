/*
 * Shows a coin count and starts a one-coin purchase on button click. Initialization draws the
 * first sum and subscribes so each published coin change redraws the label; successful payments
 * are republished as buy events, and OnDestroy removes both hookups.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class CoinsView : MonoBehaviour {
    [SerializeField]
    private Text tf_coins;

    [SerializeField]
    private Button btn_buy;

    void OnSuccessPay(PayItem item)
    {
        Debug.LogError("SuccesBuy");
        MessageBus.Publish(MessageBus.SuccessBuyEvent, item);
    }

    public void Initialization(int coins)
    {
        UpdateSum(coins);
        btn_buy.onClick.AddListener(BuyOne);
        MessageBus.Subscribe(MessageBus.ChangeCoinsEvent, UpdateSum);
    }

    void BuyOne()
    {
        PaymentManager.Instance.BuyCoins(1, OnSuccessPay, OnFail);
    }

    void OnFail()
    {
        Debug.LogError("fail bay");
    }

    void OnDestroy()
    {
        btn_buy.onClick.RemoveListener(BuyOne);
        MessageBus.Disconnect(MessageBus.ChangeCoinsEvent, UpdateSum);
    }

    private void UpdateSum(object eventObject)
    {
        // The payload must be a boxed int, as the UserInfo.Coins setter publishes.
        int count = (int)eventObject;
        tf_coins.text = count.ToString();
    }
}
