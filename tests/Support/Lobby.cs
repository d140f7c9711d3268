using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One run of the game for a test: a fresh engine and game state, the game's Resources copied with
/// IdsSetting's GameConfig pointed at a config server stand-in on a free loopback port, the log kept.
/// </summary>
public sealed class Lobby : IDisposable
{
    public const string Key = "lobby-config-key";
    public const string CasinoJson = "{\"game\": {\"isDemo\": false, \"redirect\": \"https://casino.example/?a=1\"}}";

    public readonly List<string> Log = new List<string>();
    public readonly string DataPath;
    public readonly string PrefsFile;
    public readonly int Port = FreePort();
    public ConfigServer Server;

    public Lobby(Action<JObject> settings = null)
    {
        DataPath = Path.Combine(Path.GetTempPath(), "lobby-" + Guid.NewGuid().ToString("N"));
        PrefsFile = Path.Combine(DataPath, "prefs.json");
        CopyDirectory(Path.Combine(Program.FindDataPath(AppContext.BaseDirectory), "Resources"), Path.Combine(DataPath, "Resources"));
        string asset = Path.Combine(DataPath, "Resources", "IdsSetting.asset");
        JObject ids = JObject.Parse(File.ReadAllText(asset));
        ids["_GameConfig"] = "http://127.0.0.1:" + Port + "/config";
        settings?.Invoke(ids);
        File.WriteAllText(asset, ids.ToString());
        Debug.LogWritten += Log.Add;
        Reset();
    }

    public string CheckUrl
    {
        get { return "http://127.0.0.1:" + Port + "/check"; }
    }

    /// <summary>
    /// Starts the config server stand-in serving json, encrypted with key.
    /// </summary>
    public Lobby Serve(string json = CasinoJson, string key = Key)
    {
        Server?.Dispose();
        Server = new ConfigServer(Port, key, json);
        return this;
    }

    /// <summary>
    /// Builds the example's lobby scene and runs frames until the lobby shows its tiles.
    /// </summary>
    public Lobby Start()
    {
        Scenes.BuildLobby(CheckUrl);
        Assert.True(EngineHost.RunUntil(() => Tile(0) != null && InternetChecker.IsInitialized), "the lobby did not start");
        return this;
    }

    /// <summary>
    /// Starts and waits for the config's page.
    /// </summary>
    public Lobby StartWithPage()
    {
        Start();
        Assert.True(EngineHost.RunUntil(() => UniWebView.Shown.Count > 0), "no page opened");
        return this;
    }

    /// <summary>
    /// Starts the game again on what was saved, after a quit or, with quit false, as if the app
    /// was killed.
    /// </summary>
    public Lobby Restart(bool quit = true)
    {
        if (quit)
        {
            EngineHost.SendApplicationQuit();
        }
        Reset();
        return Start();
    }

    private void Reset()
    {
        EngineHost.Reset(DataPath, PrefsFile);
        GameStatics.Reset();
        Screen.SetResolution(1920, 1080, true);
    }

    public void Frames(int count = 5)
    {
        EngineHost.RunFrames(count);
    }

    public void Tap(string name)
    {
        Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name);
        Assert.True(button != null, "no button " + name);
        button.onClick.Invoke();
        Frames();
    }

    public GameView Tile(int index)
    {
        return Object.FindObjectsOfType<GameView>().FirstOrDefault(t => t.name == "Game_" + index);
    }

    public string Balance
    {
        get { return Object.FindObjectsOfType<CoinsView>().Single().transform.Find("coinsText").GetComponent<Text>().text; }
    }

    public UniWebView TopView
    {
        get { return UniWebView.Shown.LastOrDefault(); }
    }

    public UserInfo User
    {
        get { return GameCore.Instance.CurrentUser; }
    }

    public void Dispose()
    {
        Debug.LogWritten -= Log.Add;
        Server?.Dispose();
        EngineHost.Reset(DataPath, null);
        Directory.Delete(DataPath, true);
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static void CopyDirectory(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
        {
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }
        foreach (string dir in Directory.GetDirectories(from))
        {
            CopyDirectory(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}

/// <summary>
/// Puts the game's and the stand-ins' static state back as the process started with it, as a new
/// start of the app would find it.
/// </summary>
public static class GameStatics
{
    private static readonly List<KeyValuePair<FieldInfo, object>> initial = new List<KeyValuePair<FieldInfo, object>>();

    /// <summary>
    /// Takes the first values as the test assembly loads, before any test runs game code.
    /// </summary>
    [ModuleInitializer]
    internal static void TakeInitialValues()
    {
        // Initializers that load resources (the icon atlas) find the game's own.
        EngineHost.Reset(Program.FindDataPath(AppContext.BaseDirectory), null);
        foreach (Type type in typeof(GameCore).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
        {
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.IsLiteral)
                {
                    initial.Add(new KeyValuePair<FieldInfo, object>(field, field.GetValue(null)));
                }
            }
        }
    }

    /// <summary>
    /// Values and immutable objects come back as they were; collections and other objects the
    /// game may have changed come back new and empty.
    /// </summary>
    public static void Reset()
    {
        foreach (KeyValuePair<FieldInfo, object> entry in initial)
        {
            FieldInfo field = entry.Key;
            object value = entry.Value;
            bool immutable = value == null || value is string || value is Delegate || value is Array || value.GetType().IsValueType;
            if (field.IsInitOnly)
            {
                (field.GetValue(null) as IList)?.Clear();
                (field.GetValue(null) as IDictionary)?.Clear();
            }
            else
            {
                field.SetValue(null, immutable ? value : Activator.CreateInstance(value.GetType(), true));
            }
        }
    }
}
