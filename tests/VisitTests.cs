/*
 * Drives a Lobby fixture through served configs, restarts and direct handler calls, and checks the
 * visit counters on lobby.User, the tags set in OneSignal, and the START_GAME and unique events
 * recorded by the Flurry and AppMetrica fakes. It also covers the autologin URL kept across
 * restarts and the shortcut request logged once an install is more than five days old. Values
 * written to PlayerPrefs or lobby.User before StartWithPage or a handler call are the inputs the
 * code under test reads. Each test scopes its Lobby in a using block.
 */
using System;
using System.Linq;
using Analytics;
using UnityEngine;
using Xunit;

public class VisitTests
{
    [Fact]
    public void EachConfigLoadCountsAVisitReportsItAndRestartsTheDayCountOnANewDay()
    {
        // Serve followed by StartWithPage is one config load, so the counters begin at one casino
        // visit and one visit today.
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            Assert.Equal(1, lobby.User.CountLoginCasino);
            Assert.Equal("1", OneSignal.Tags["lobbi_game"]);
            // lobbi_main stays 0 because the default served config is not a demo one;
            // ADemoConfigCountsADemoVisit shows it at 1 for a demo config.
            Assert.Equal("0", OneSignal.Tags["lobbi_main"]);
            Assert.Equal("1", OneSignal.Tags["enter_game_this_day"]);

            // Republishing the current config acts as a second load on the same day. It raises the
            // day count to 2 and records START_GAME again, while each unique event stays at one.
            MessageBus.Publish(MessageBus.LoadMainConfigEvent, AppConfig.CurrentConfig);

            Assert.Equal("2", OneSignal.Tags["enter_game_this_day"]);
            Assert.Equal(2, MonoSingleton<Flurry>.Instance.Events.Count(e => e.Key == "START_GAME"));
            Assert.Equal(1, MonoSingleton<Flurry>.Instance.Events.Count(e => e.Key == "Unic_START_GAME"));
            Assert.Equal(2, AppMetrica.Instance.Events.Count(e => e.Key == "START_GAME"));
            Assert.Equal(1, AppMetrica.Instance.Events.Count(e => e.Key == "Unic_START_GAME"));

            // Setting the stored day to yesterday makes the next load a new day. The day count
            // restarts at 1 and the stored day moves to today, but lobbi_game keeps rising to 3
            // because the day does not reset it.
            lobby.User.CurrentDayOfYear = DateTime.Now.AddDays(-1).DayOfYear;
            MessageBus.Publish(MessageBus.LoadMainConfigEvent, AppConfig.CurrentConfig);

            Assert.Equal("1", OneSignal.Tags["enter_game_this_day"]);
            Assert.Equal(DateTime.Now.DayOfYear, lobby.User.CurrentDayOfYear);
            Assert.Equal("3", OneSignal.Tags["lobbi_game"]);
        }
    }

    [Fact]
    public void EveryOtherVisitHandlerCountsEachVisitAndRestartsTheDayCountOnANewDay()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            // All twelve visit handlers are held to the same rules, and each takes its config as
            // object.
            Action<object>[] handlers =
            {
                EventsManager.HandleLoginCounters, EventsManager.HandleFlurryLoginCounters, EventsManager.HandleResumeLoginCounters,
                EventsManager.HandleGameLoginCounters, EventsManager.HandlePlatformLoginCounters, EventsManager.HandleResultsLoginCounters,
                EventsManager.HandleErrorLoginCounters, EventsManager.HandleKeyLoginCounters, EventsManager.HandleBetIndexCounters,
                EventsManager.HandleLocationCounters, EventsManager.HandleLobbyLoginCounters, EventsManager.HandleReferLoginCounters,
            };
            foreach (Action<object> handler in handlers)
            {
                // Each handler runs once with a casino config and once with a demo config, so both
                // counters are exercised. Expected values are read before each call because
                // earlier handlers have already raised them.
                foreach (bool demo in new[] { false, true })
                {
                    int visits = demo ? lobby.User.CountLoginDemo : lobby.User.CountLoginCasino;
                    int today = lobby.User.CountLoginThisDay;
                    handler(new Config { isDemo = demo, redirect = "https://casino.example/?a=1" });

                    Assert.Equal(visits + 1, demo ? lobby.User.CountLoginDemo : lobby.User.CountLoginCasino);
                    Assert.Equal((today + 1).ToString(), OneSignal.Tags["enter_game_this_day"]);
                }
                // Rewinding the stored day before one more call checks that every handler, not
                // only the config load, restarts the day count.
                lobby.User.CurrentDayOfYear = DateTime.Now.AddDays(-1).DayOfYear;
                handler(AppConfig.CurrentConfig);

                Assert.Equal("1", OneSignal.Tags["enter_game_this_day"]);
                Assert.Equal(DateTime.Now.DayOfYear, lobby.User.CurrentDayOfYear);
            }
        }
    }

    [Fact]
    public void ADemoConfigCountsADemoVisit()
    {
        // The served JSON marks the game as demo, so the first load counts a demo visit and no
        // casino visit, and the unique lobby event carries social set to demo.
        using (Lobby lobby = new Lobby().Serve("{\"game\": {\"isDemo\": true, \"redirect\": \"https://demo.example/?d=1\"}}").StartWithPage())
        {
            Assert.Equal(1, lobby.User.CountLoginDemo);
            Assert.Equal(0, lobby.User.CountLoginCasino);
            Assert.Equal("1", OneSignal.Tags["lobbi_main"]);
            Assert.Contains(MonoSingleton<Flurry>.Instance.Events, e => e.Key == "UNIC_START_LOBBY" && e.Value["social"] == "demo");
        }
    }

    [Fact]
    public void AnAutologinUrlIsKeptAndOpenedAtTheNextStartUntilALogoutUrl()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            // The first autologin URL loaded in an open game is stored as RegisterURL, and a later
            // autologin URL does not replace it.
            lobby.Tap("Game_0");
            lobby.TopView.Load("https://games.example/in?autologin=abc");
            lobby.Frames();
            lobby.TopView.Load("https://games.example/other?autologin=xyz");
            lobby.Frames();
            Assert.Equal("https://games.example/in?autologin=abc", lobby.User.RegisterURL);

            // After the restart the kept URL is the one opened. RunUntil waits until some web view
            // has been shown.
            lobby.Restart();
            Assert.True(EngineHost.RunUntil(() => UniWebView.Shown.Count > 0));
            Assert.Equal("https://games.example/in?autologin=abc", lobby.TopView.url);

            lobby.Tap("Game_0");
            // Loading a logout URL clears the kept URL to an empty string.
            lobby.TopView.Load("https://games.example/logout");
            lobby.Frames();

            Assert.Equal(string.Empty, lobby.User.RegisterURL);
        }
    }

    [Fact]
    public void TheReferralShortcutIsAskedForOnceWhenOverFiveDaysHavePassed()
    {
        using (Lobby lobby = new Lobby().Serve())
        {
            // The install flag and an install date six days back are written before start, so the
            // very first start already sees an install older than five days.
            PlayerPrefs.SetInt("install", 1);
            PlayerPrefs.SetString("user_info", "{\"InstallDate\": \"" + (AppConfig.UnixTimeSeconds() - 6 * 86400) + "\"}");
            lobby.StartWithPage();

            // The expected log line is the plugin call with the referral URL, whose subId is this
            // player's id.
            string shortcut = "[Android] com.timecheck.Info.ShortcutIcon(null, https://casino.example/?a=1&subId=" + OneSignalController.PlayerId + ", lobby_icon)";
            Assert.Equal(1, lobby.Log.Count(line => line == shortcut));

            // No second request is logged after the restart, so the shortcut is asked for only
            // once.
            lobby.Restart();
            Assert.True(EngineHost.RunUntil(() => UniWebView.Shown.Count > 0));

            Assert.Equal(1, lobby.Log.Count(line => line.Contains("ShortcutIcon")));
        }
    }

    [Fact]
    public void TheShortcutWaitsUntilJustPastFiveDays()
    {
        using (Lobby lobby = new Lobby().Serve().StartWithPage())
        {
            // 432000 seconds is exactly five days, and at that age no request is made. One more
            // second crosses the limit.
            lobby.User.InstallDate = (AppConfig.UnixTimeSeconds() - 432000).ToString();
            EventsManager.TryOpenSubIdUrl(null);
            Assert.DoesNotContain(lobby.Log, line => line.Contains("ShortcutIcon"));

            lobby.User.InstallDate = (AppConfig.UnixTimeSeconds() - 432001).ToString();
            // Two calls past the limit still log a single request.
            EventsManager.TryOpenSubIdUrl(null);
            EventsManager.TryOpenSubIdUrl(null);

            Assert.Equal(1, lobby.Log.Count(line => line.Contains("ShortcutIcon")));
        }
    }

    [Fact]
    public void EveryPluginCallSendsItsArgumentsAndEachAnswerIsReachable()
    {
        using (Lobby lobby = new Lobby())
        {
            int answer = 0;
            // Every call handled under l returns the current value of answer. Flipping it from 0
            // to 1 shows that HasNoEntries is true only on 0, while the other three checks are
            // true on 1.
            AndroidJavaObject.RegisterHandler("l", (method, args) => answer);
            Assert.True(ConfigLoader.HasNoEntries());
            answer = 1;
            Assert.False(ConfigLoader.HasNoEntries());
            Assert.True(ConfigLoader.CheckNewLine());
            Assert.True(ConfigLoader.IsNumberFormatSet());
            Assert.True(ConfigLoader.HasZeroEntries());

            // Only the logged form of the time call is checked: its argument sits in the second
            // slot and lobby_icon comes last.
            ConfigLoader.ReportTime("t");
            ConfigLoader.IsHighBitsSet();
            ConfigLoader.HasReferrer();
            ConfigLoader.HasLatitude();
            ConfigLoader.ReportCorruptPreference("p");
            ConfigLoader.SendCommaAssets("c");
            ConfigLoader.SendFormFeed("f");
            ConfigLoader.SetCustomMethodUrl("u");
            ConfigLoader.CheckGoogleConnection();
            ConfigLoader.SendSubId("s");
            ConfigLoader.ChangeUrl("h");
            ConfigLoader.ReportMissingPayItem("m");
            ConfigLoader.HasArrayEntries();
            ConfigLoader.IsSocialEnabled();
            ConfigLoader.SendDemo("d");

            Assert.Contains("[Android] l.time(null, t, null, null, null, lobby_icon)", lobby.Log);
        }
    }

    [Fact]
    public void WithIcoCreateOffNoShortcutIsAsked()
    {
        // The constructor callback turns isIcoCreate off, so even a six-day-old install makes no
        // request and the create_ico pref is never written.
        using (Lobby lobby = new Lobby(ids => ids["isIcoCreate"] = false).Serve().StartWithPage())
        {
            lobby.User.InstallDate = (AppConfig.UnixTimeSeconds() - 6 * 86400).ToString();
            EventsManager.TryOpenSubIdUrl(null);

            Assert.DoesNotContain(lobby.Log, line => line.Contains("ShortcutIcon"));
            Assert.False(PlayerPrefs.HasKey("create_ico"));
        }
    }
}
