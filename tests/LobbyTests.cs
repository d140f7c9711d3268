/*
 * Plays the lobby scene from start-up onward: initialisation, layout after rotation, reading the
 * referrer, loading layouts, unlocking games with coins and saving the profile on pause.
 * MessageBus and GridLayout are tested on their own. Lobby.Start builds the scene against the
 * lobby's server and waits for the first tile. A test seeds the player by writing the 'user_info'
 * pref before start, then reads the balance, tiles and lockers back from scene objects. Tap
 * invokes a named button and runs five frames, so its effects are visible right after the call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Analytics;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class LobbyTests
{
    [Fact]
    public void StartInitializesAndShowsEveryGameAndTheBalance()
    {
        using (Lobby lobby = new Lobby().Serve())
        {
            // The install referrer receiver is given a fixed answer, which start-up must store in
            // SetupHelper.Referrer.
            AndroidJavaObject.RegisterHandler("com.refermanager.InstallReferrerReceiver", (method, args) => "utm_source=test");
            lobby.StartWithPage();
            lobby.Frames(2);

            // InstallDate is in Unix seconds and set during start-up, so it lies within five
            // seconds before now.
            Assert.InRange(int.Parse(lobby.User.InstallDate), AppConfig.UnixTimeSeconds() - 5, AppConfig.UnixTimeSeconds());
            Assert.Equal("utm_source=test", SetupHelper.Referrer);
            Assert.Equal("https://casino.example/?a=1", AppConfig.CurrentConfig.redirect);
            Assert.Contains("[Soomla] Init success", lobby.Log);
            Assert.Equal(1, lobby.User.CountLoginCasino);
            Assert.Equal("flurry-api-key", MonoSingleton<Flurry>.Instance.SessionKey);
            List<GameItem> games = JsonConvert.DeserializeObject<List<GameItem>>(File.ReadAllText(Path.Combine(lobby.DataPath, "Resources", "data", "games.json")));
            Assert.Equal(games.Count, Object.FindObjectsOfType<GameView>().Length);
            // Tile i must show game i from games.json: its icon sprite, its cost as text, and the
            // locker only when the game is locked.
            for (int i = 0; i < games.Count; i++)
            {
                GameView tile = lobby.Tile(i);
                Assert.Equal(games[i].NameIco, tile.icoGame.sprite.name);
                Assert.Equal(games[i].Cost.ToString(), tile.CostField.text);
                Assert.Equal(games[i].Locked, tile.transform.Find("locker").gameObject.activeSelf);
            }
            // A player with no saved profile starts with a balance of "0".
            Assert.Equal("0", lobby.Balance);
        }
    }

    [Fact]
    public void RotationLaysTheLobbyOutForTheNewOrientation()
    {
        using (Lobby lobby = new Lobby().Serve().Start())
        {
            Transform root = Object.FindObjectsOfType<GameController>().Single().transform;
            RectTransform coins = root.Find("coins").GetComponent<RectTransform>();
            // At the start resolution of 1920x1080 the coins panel measures 420x110. Switching to
            // 1080x1920 and running two frames lays the lobby out again for portrait.
            Assert.Equal(new Vector2(420, 110), coins.sizeDelta);

            Screen.SetResolution(1080, 1920, true);
            lobby.Frames(2);

            Assert.Equal(new Vector2(520, 140), coins.sizeDelta);
            RectTransform tile = lobby.Tile(3).GetComponent<RectTransform>();
            Assert.Equal(new Vector2(390, -510), tile.anchoredPosition);
            Assert.Equal(new Vector2(250, 250), tile.sizeDelta);
            Assert.Equal("back_port", root.Find("background/front").GetComponent<Image>().sprite.name);
            Assert.Equal(new Vector3(1.24f, 1.24f, 0f), lobby.Tile(3).transform.Find("locker").localScale);
            Assert.Equal(1190f, root.Find("scroll/panel").GetComponent<RectTransform>().sizeDelta.y);
        }
    }

    [Fact]
    public void TheReferrerIsAskedOfItsOwnClassEvenAfterAnotherSave()
    {
        using (Lobby lobby = new Lobby())
        {
            AndroidJavaObject.RegisterHandler("com.refermanager.InstallReferrerReceiver", (method, args) => "utm_source=test");
            // SaveMachineName runs first, so the referrer has to be read correctly even after that
            // save.
            SetupHelper.SaveMachineName();
            SetupHelper.ReadReferrer();

            Assert.Equal("utm_source=test", SetupHelper.Referrer);
        }
    }

    [Fact]
    public void EveryLayoutLoaderReadsTheLayoutOfTheOrientation()
    {
        using (Lobby lobby = new Lobby())
        {
            string land = JsonConvert.SerializeObject(JsonConvert.DeserializeObject<List<ItemViewParam>>(File.ReadAllText(Path.Combine(lobby.DataPath, "Resources", "data", "lobbyLand.json"))));
            string port = JsonConvert.SerializeObject(JsonConvert.DeserializeObject<List<ItemViewParam>>(File.ReadAllText(Path.Combine(lobby.DataPath, "Resources", "data", "lobbyPort.json"))));
            // Each public ItemDataLoader method whose name contains 'ViewParams' is called for
            // both orientations. Its result must serialise the same as the matching json file, and
            // the loader's name labels a failure.
            foreach (MethodInfo loader in typeof(ItemDataLoader).GetMethods().Where(m => m.Name.Contains("ViewParams")))
            {
                Assert.True(land == JsonConvert.SerializeObject(loader.Invoke(null, new object[] { Orientation.Landscape })), loader.Name);
                Assert.True(port == JsonConvert.SerializeObject(loader.Invoke(null, new object[] { Orientation.Portrait })), loader.Name);
            }
        }
    }

    [Fact]
    public void TappingALockedGameWithEnoughCoinsUnlocksIt()
    {
        using (Lobby lobby = new Lobby().Serve())
        {
            // Starting from 500 coins, the tap on Game_2 spends 200, leaving 300. It hides that
            // tile's locker and records id 3 in OpenGamesIds.
            PlayerPrefs.SetString("user_info", "{\"Coins\": 500}");
            lobby.Start();

            lobby.Tap("Game_2");

            Assert.Equal("300", lobby.Balance);
            Assert.False(lobby.Tile(2).transform.Find("locker").gameObject.activeSelf);
            Assert.Contains(3, lobby.User.OpenGamesIds);
        }
    }

    [Fact]
    public void TappingALockedGameWithTooFewCoinsChangesNothing()
    {
        using (Lobby lobby = new Lobby().Serve())
        {
            PlayerPrefs.SetString("user_info", "{\"Coins\": 500}");
            lobby.Start();

            // Game_5 costs more than 500, so only a popup is logged. The balance, locker, open ids
            // and current scene stay as they were.
            lobby.Tap("Game_5");

            Assert.Contains("Popup", lobby.Log);
            Assert.Equal("500", lobby.Balance);
            Assert.True(lobby.Tile(5).transform.Find("locker").gameObject.activeSelf);
            Assert.Empty(lobby.User.OpenGamesIds);
            Assert.Equal(ConnectionState.Lobby, GameCore.CurrentScene);
        }
    }

    [Fact]
    public void TheProfileSavedOnPauseComesBackAtTheNextStart()
    {
        using (Lobby lobby = new Lobby().Serve())
        {
            PlayerPrefs.SetString("user_info", "{\"Coins\": 500}");
            lobby.StartWithPage();
            lobby.Tap("Game_2");
            lobby.User.RegisterURL = "https://casino.example/autologin=1";

            // Restart(quit: false) skips the quit message, so everything read back must come from
            // the save made on pause.
            EngineHost.SendApplicationPause(true);
            lobby.Restart(quit: false);

            Assert.Equal("300", lobby.Balance);
            Assert.Equal(new List<int> { 3 }, lobby.User.OpenGamesIds);
            Assert.Equal(1, lobby.User.CountLoginCasino);
            Assert.Equal("https://casino.example/autologin=1", lobby.User.RegisterURL);
            Assert.False(lobby.Tile(2).transform.Find("locker").gameObject.activeSelf);
        }
    }

    [Fact]
    public void MessageBusDeliversToSubscribersUntilTheyUnsubscribe()
    {
        // Only the publish before Disconnect reaches the handler, and publishing to a topic with
        // no subscriber delivers nothing.
        List<object> received = new List<object>();
        MessageBus.MessageHandler handler = received.Add;
        MessageBus.Subscribe("TEST_EVENT", handler);
        MessageBus.Publish("TEST_EVENT", 1);
        MessageBus.Disconnect("TEST_EVENT", handler);
        MessageBus.Publish("TEST_EVENT", 2);
        MessageBus.Publish("NO_SUBSCRIBER", 3);

        Assert.Equal(new List<object> { 1 }, received);
    }

    [Fact]
    public void GridLayoutPlacesCellsRowByRowAndCoversThePartRow()
    {
        // The expected offsets fit three columns 235 apart starting at x 130, with rows 230 apart.
        // Cell 4 is in row 1, column 1, at (365, -460).
        GridLayout grid = new GridLayout();
        grid.LoadLayout(AppConfig.PrimaryLayout);

        Assert.Equal(new Vector2(130, -230), grid.GetCellPositionOffset(0));
        Assert.Equal(new Vector2(600, -230), grid.GetCellPositionOffset(2));
        Assert.Equal(new Vector2(365, -460), grid.GetCellPositionOffset(4));
        Assert.Equal(new Vector2(170, 200), grid.GetCellSize());
        Assert.Equal(-690, grid.GetRowCenterY(6));
        Assert.Equal(-920, grid.GetRowCenterY(7));
    }
}
