/*
 * Drives the game web view through the Lobby fixture. Opening a game switches GameCore to the
 * Slots scene, removes the GameController and shows the game URL with a 96 by 1080 close strip.
 * The back key or Close returns to the Lobby scene and drops the GAME slot. Other tests cover the
 * offline stop page, closing on a blocked URL unless isValidationURL is off, the close strip of a
 * rebuilt view, and reuse of a key that is already open.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class WebViewTests
{
    [Fact]
    public void AnOpenGameShowsItsPageAndTheBackKeyOrCloseButtonReturnsToTheLobby()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            lobby.Tap("Game_0");

            Assert.Equal(ConnectionState.Slots, GameCore.CurrentScene);
            // No GameController exists while a game is shown, and one comes back after returning
            // to the lobby.
            Assert.Empty(Object.FindObjectsOfType<GameController>());
            Assert.Equal("https://games.example/fruits", lobby.TopView.url);
            RectTransform closeArea = Object.FindObjectsOfType<WebUI>().Single().GetComponent<RectTransform>();
            Assert.Equal(new Vector2(96, 1080), closeArea.sizeDelta);

            EngineHost.PressKey(KeyCode.Escape);
            lobby.Frames();

            Assert.Equal(ConnectionState.Lobby, GameCore.CurrentScene);
            Assert.False(GameCore.Instance.WebView.HasSlot("GAME"));
            Assert.Single(Object.FindObjectsOfType<GameController>());

            lobby.Tap("Game_1");
            Assert.Equal("https://games.example/sevens", lobby.TopView.url);
            lobby.Tap("Close");

            Assert.Equal(ConnectionState.Lobby, GameCore.CurrentScene);
            Assert.False(GameCore.Instance.WebView.HasSlot("GAME"));
            Assert.Empty(Object.FindObjectsOfType<WebUI>());
        }
    }

    [Fact]
    public void TheCloseButtonOfARebuiltViewTakesTheStripTheInsetsLeave()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            // An element built directly gets the same close strip whether it is reopened after
            // CloseToLobby or after CloseNoInternetKeepUi and a network check.
            SlotView.EventElement element = new SlotView.EventElement("T");
            element.CloseToLobby();
            element.ShowPage("https://games.example/a");
            Assert.Equal(new Vector2(96, 1080), Object.FindObjectsOfType<WebUI>().Single().GetComponent<RectTransform>().sizeDelta);

            element.CloseNoInternetKeepUi();
            element.ShowPageAfterNetCheck("https://games.example/b");
            Assert.Equal(new Vector2(96, 1080), Object.FindObjectsOfType<WebUI>().Single().GetComponent<RectTransform>().sizeDelta);
        }
    }

    [Fact]
    public void OfflineAGameShowsTheStopPageAndTheBackKeyStaysThere()
    {
        // Start without Serve runs offline, as the stop page shows. The back key there leaves the
        // GAME slot open instead of closing it.
        using (Lobby lobby = new Lobby().Start())
        {
            lobby.Tap("Game_0");

            Assert.Equal(AppConfig.StopPageUrl, lobby.TopView.url);
            Assert.Equal(ConnectionState.NoInternet, GameCore.CurrentScene);

            EngineHost.PressKey(KeyCode.Escape);
            lobby.Frames();

            Assert.True(GameCore.Instance.WebView.HasSlot("GAME"));
        }
    }

    [Fact]
    public void ALoadOfABlockedUrlClosesTheViewToTheLobby()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            lobby.Tap("Game_0");
            // Loading an allowed URL keeps the slot open, while loading the blocked host closes
            // it.
            lobby.TopView.Load("https://games.example/next");
            lobby.Frames();
            Assert.True(GameCore.Instance.WebView.HasSlot("GAME"));

            lobby.TopView.Load("https://blocked.example/page");
            lobby.Frames();

            Assert.False(GameCore.Instance.WebView.HasSlot("GAME"));
            Assert.Equal(ConnectionState.Lobby, GameCore.CurrentScene);
        }
    }

    [Fact]
    public void WithValidationOffABlockedUrlStaysOpen()
    {
        // Setting isValidationURL to false in the ids stops a blocked URL from closing the view.
        using (Lobby lobby = new Lobby(ids => ids["isValidationURL"] = false).Serve().StartWithPage())
        {
            lobby.Tap("Game_0");
            lobby.TopView.Load("https://blocked.example/page");
            lobby.Frames();

            Assert.True(GameCore.Instance.WebView.HasSlot("GAME"));
        }
    }

    [Fact]
    public void AKeyAlreadyOpenReturnsTheSameView()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            // Opening GAME again while it is open returns the first element and does not load the
            // second URL, and the number of shown views stays at two.
            SlotView.EventElement first = GameCore.Instance.WebView.Open("GAME", "https://games.example/a");
            SlotView.EventElement second = GameCore.Instance.WebView.Open("GAME", "https://games.example/b");
            lobby.Frames();

            Assert.Same(first, second);
            Assert.Equal("https://games.example/a", lobby.TopView.url);
            Assert.Equal(2, UniWebView.Shown.Count);
        }
    }
}
