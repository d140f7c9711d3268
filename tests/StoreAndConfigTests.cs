/*
 * Checks the purchase button and how the config fetched at start decides which web page opens.
 * Lobby.Serve makes the lobby's server answer with a json config encrypted under a key. On success
 * the lobby opens the config's redirect in the CASINO slot, with the push player id as subId. In
 * each failing case it only logs, and its games still open. Push links are delivered through
 * OneSignal and opened in the PUSH slot when the app resumes.
 */
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class StoreAndConfigTests
{
    [Fact]
    public void BuyAsksTheStoreForPackOneAndCreditsItOnlyWhenPaid()
    {
        using (Lobby lobby = new Lobby().Serve().Start())
        {
            lobby.Frames(2);
            // The store refuses by default: pack coins_500 is requested, 'fail bay' is logged and
            // nothing is credited.
            lobby.Tap("Buy");

            Assert.Contains("coins_500", lobby.Log);
            Assert.Contains("fail bay", lobby.Log);
            Assert.Equal("0", lobby.Balance);

            // Once the store answers paid, the same tap credits the pack's 500 coins.
            SoomlaStore.AnswerPaidForTests(true);
            lobby.Tap("Buy");

            Assert.Equal("500", lobby.Balance);
        }
    }

    [Fact]
    public void TheConfigOpensTheCasinoPageWithThePushIdAndNoCloseButton()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            // The redirect already has a query, so subId is appended with '&'.
            Assert.Equal("https://casino.example/?a=1&subId=" + OneSignalController.PlayerId, lobby.TopView.url);
            Assert.NotEqual(string.Empty, OneSignalController.PlayerId);
            Assert.True(GameCore.Instance.WebView.HasSlot("CASINO"));
            Assert.Empty(Object.FindObjectsOfType<WebUI>());
            Assert.False(AppConfig.CurrentConfig.isDemo);
        }
    }

    /// <summary>
    /// The four ways a config can fail are no server, the wrong key, json without a 'game' entry,
    /// and a literal null.
    /// </summary>
    [Theory]
    [InlineData(false, Lobby.CasinoJson, Lobby.Key, "[init] status ClientError")]
    [InlineData(true, Lobby.CasinoJson, "another key", "[init] config error parse")]
    [InlineData(true, "{\"other\": {}}", Lobby.Key, "[init] game not found")]
    [InlineData(true, "null", Lobby.Key, "[init] config is null")]
    public void AConfigThatFailsIsLoggedAndTheLobbyStays(bool serve, string json, string key, string expected)
    {
        using (Lobby lobby = new Lobby())
        {
            if (serve)
            {
                lobby.Serve(json, key);
            }
            lobby.Start();
            Assert.True(EngineHost.RunUntil(() => lobby.Log.Contains(expected)));

            Assert.Null(AppConfig.CurrentConfig);
            Assert.Empty(UniWebView.Shown);
            // Even without a config, tapping Game_0 opens it in the GAME slot.
            lobby.Tap("Game_0");
            Assert.True(GameCore.Instance.WebView.HasSlot("GAME"));
        }
    }

    [Fact]
    public void AConfigWithTheSameModeIsNotAppliedOrPublishedAgain()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            Config first = AppConfig.CurrentConfig;
            // A second valid config with the same isDemo but another redirect is logged as valid.
            // The current config stays the same object and the casino login count stays at 1.
            string again = ConfigServer.Encrypt("{\"game\": {\"isDemo\": false, \"redirect\": \"https://other.example/?b=2\"}}", Lobby.Key);

            ConfigLoader.HandleGameConfigResponse(new PackBinding(PayContext.OK, again));

            Assert.Contains("[Config] Now we have valid config", lobby.Log);
            Assert.Same(first, AppConfig.CurrentConfig);
            Assert.Equal(1, lobby.User.CountLoginCasino);
        }
    }

    [Fact]
    public void APushLinkOpensInThePushViewOnce()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            // The link is opened on resume, so a pause and a resume follow the delivery.
            OneSignal.DeliverNotification("news", new Dictionary<string, object> { { "url", "https://push.example/?p=1" } });
            EngineHost.SendApplicationPause(true);
            EngineHost.SendApplicationPause(false);
            lobby.Frames();

            Assert.Equal("https://push.example/?p=1&subId=" + OneSignalController.PlayerId, lobby.TopView.url);
            Assert.True(GameCore.Instance.WebView.HasSlot("PUSH"));

            // Once the push view is closed, another resume must not reopen it, and the casino page
            // is on top again.
            lobby.TopView.RequestClose();
            lobby.Frames();
            EngineHost.SendApplicationPause(true);
            EngineHost.SendApplicationPause(false);
            lobby.Frames();

            Assert.False(GameCore.Instance.WebView.HasSlot("PUSH"));
            Assert.StartsWith("https://casino.example/", lobby.TopView.url);
        }
    }
}
