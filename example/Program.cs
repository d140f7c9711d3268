/*
 * Parses the command line into a scene name and three settings, resets the engine host with the
 * data path and prefs file, builds the chosen scene, then runs frames in an endless loop. A
 * background thread puts each standard-input line into a blocking queue. The main loop takes at
 * most one line per frame, and none while a 'wait' count runs, so every command runs on the main
 * thread between frames. End of input arrives as a null entry and is treated as quit. Run
 * dispatches the other commands, and PrintScreen reports the lobby tiles, open web views,
 * close-button overlays and GUI controls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Starts a scene and runs its frames, taking one command a line from standard input.
/// Example [lobby|irv|slot|cube] [--data PATH] [--prefs FILE] [--check URL]
/// </summary>
public static class Program
{
    /// <summary>
    /// Filled by the reader thread and drained by the main loop; a null entry marks the end of
    /// input.
    /// </summary>
    private static readonly BlockingCollection<string> input = new BlockingCollection<string>();
    /// <summary>
    /// Set only when the cube scene is built, so 'hit' can refuse in the other scenes.
    /// </summary>
    private static UniWebViewCube cube;

    public static int Main(string[] args)
    {
        string scene = "lobby";
        // The search runs upward from the working directory and falls back to a relative "src".
        string data = FindDataPath(Directory.GetCurrentDirectory());
        string prefs = "player.prefs.json";
        string check = Scenes.DefaultCheckUrl;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                // Each option takes the following argument as its value, and the pre-increment
                // makes the loop skip it.
                case "--data": data = args[++i]; break;
                case "--prefs": prefs = args[++i]; break;
                case "--check": check = args[++i]; break;
                // A scene name may appear anywhere among the options; if several are given, the
                // last one wins.
                case "lobby": case "irv": case "slot": case "cube": scene = args[i]; break;
                // Any other word prints the usage and exits with code 2 before the engine is
                // touched.
                default: Console.Error.WriteLine("usage: Example [lobby|irv|slot|cube] [--data PATH] [--prefs FILE] [--check URL]"); return 2;
            }
        }
        EngineHost.Reset(data, prefs);
        Screen.SetResolution(1920, 1080, true);
        switch (scene)
        {
            case "irv": Scenes.BuildIrv(check); break;
            case "slot": Scenes.BuildSlot(); break;
            // Only the cube scene keeps its root object, for the 'hit' command.
            case "cube": cube = Scenes.BuildCube(); break;
            default: Scenes.BuildLobby(check); break;
        }
        // The thread is a background thread, so returning from Main ends the process even while it
        // is blocked in ReadLine.
        new Thread(ReadInput) { IsBackground = true }.Start();
        int waitFrames = 0;
        while (true)
        {
            // A frame runs on every pass, even during a wait or when no line is queued, so the
            // scene keeps updating.
            EngineHost.RunFrame();
            // For example, 'wait 3' lets the next three frames run without taking a line; the
            // following line is taken on the fourth frame.
            if (waitFrames > 0)
            {
                waitFrames--;
                continue;
            }
            // TryTake does not block, so frames keep running while no input is waiting.
            if (!input.TryTake(out string line))
            {
                continue;
            }
            // A null entry is the end-of-input marker from ReadInput and becomes quit.
            if (line == null)
            {
                line = "quit";
            }
            // The count of 2 splits off only the command word, so 'type hello world' keeps "hello
            // world" whole as the argument.
            string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            // A blank line is skipped without being echoed.
            if (parts.Length == 0)
            {
                continue;
            }
            string argument = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            Console.WriteLine("> " + line.Trim());
            switch (parts[0])
            {
                case "quit":
                    EngineHost.SendApplicationQuit();
                    return 0;
                case "wait":
                    // A missing or non-numeric count waits 60 frames; a zero or negative count
                    // waits none.
                    waitFrames = int.TryParse(argument, out int frames) ? frames : 60;
                    break;
                default:
                    Run(parts[0], argument);
                    break;
            }
        }
    }

    /// <summary>
    /// This method runs on the background thread. ReadLine blocks until a line or end of input
    /// arrives, and then a single null is queued.
    /// </summary>
    private static void ReadInput()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            input.Add(line);
        }
        input.Add(null);
    }

    /// <summary>
    /// Handles every command except quit and wait, on the main thread between frames.
    /// </summary>
    private static void Run(string command, string argument)
    {
        switch (command)
        {
            case "tap":
                // The match is on the exact GameObject name; if several buttons share it, the
                // first one found is used.
                Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == argument);
                if (button == null)
                {
                    Console.WriteLine("no button named '" + argument + "' on screen");
                    return;
                }
                // The UnityEvent is invoked directly, without checking whether the button is
                // interactable.
                button.onClick.Invoke();
                break;
            case "size":
                // The argument is split on single spaces, so 'size 800  600' gives three parts and
                // prints the usage.
                string[] size = argument.Split(' ');
                if (size.Length != 2 || !int.TryParse(size[0], out int width) || !int.TryParse(size[1], out int height))
                {
                    Console.WriteLine("usage: size WIDTH HEIGHT");
                    return;
                }
                Screen.SetResolution(width, height, true);
                break;
            case "key":
                if (argument != "escape")
                {
                    Console.WriteLine("only 'key escape' is known");
                    return;
                }
                EngineHost.PressKey(KeyCode.Escape);
                break;
            case "pause":
                EngineHost.SendApplicationPause(true);
                break;
            case "resume":
                EngineHost.SendApplicationPause(false);
                break;
            case "go":
            case "close":
                // Both commands act on the last entry of UniWebView.Shown.
                UniWebView view = UniWebView.Shown.LastOrDefault();
                if (view == null)
                {
                    Console.WriteLine("no web view open");
                }
                else if (command == "go")
                {
                    view.Load(argument);
                }
                else
                {
                    view.RequestClose();
                }
                break;
            case "push":
                // The message is "push", and the argument travels under the "url" key of the
                // additional data.
                OneSignal.DeliverNotification("push", new Dictionary<string, object> { { "url", argument } });
                break;
            case "click":
                GUI.QueueClick(argument);
                break;
            case "type":
                GUI.QueueText(argument);
                break;
            case "hit":
                if (cube == null)
                {
                    Console.WriteLine("'hit' works in the cube scene");
                    return;
                }
                // Each hit creates a new empty GameObject named by the argument as the other party
                // of the collision.
                EngineHost.SendCollision(cube.gameObject, new GameObject(argument));
                break;
            case "screen":
                PrintScreen();
                break;
            default:
                Console.WriteLine("unknown command '" + command + "'; commands: tap NAME, size W H, key escape, pause, resume, go URL, close, push URL, click LABEL, type TEXT, hit NAME, wait N, screen, quit");
                break;
        }
    }

    private static void PrintScreen()
    {
        // The scene name is printed only when a GameCore instance exists.
        Console.WriteLine((GameCore.Instance != null ? "scene: " + GameCore.CurrentScene + ", " : string.Empty) + "screen " + Screen.width + "x" + Screen.height);
        GameController lobby = Object.FindObjectsOfType<GameController>().FirstOrDefault();
        if (lobby != null)
        {
            // The paths coins/coinsText and background/front are the children that
            // Scenes.BuildLobby creates.
            Console.WriteLine("lobby shown; balance: " + lobby.transform.Find("coins/coinsText").GetComponent<Text>().text);
            Image back = lobby.transform.Find("background/front").GetComponent<Image>();
            Console.WriteLine("background: " + (back.sprite == null ? "none" : back.sprite.name));
            foreach (GameView tile in Object.FindObjectsOfType<GameView>())
            {
                RectTransform rect = tile.GetComponent<RectTransform>();
                // Each tile from BuildTile has a "locker" child, and its active state tells a
                // locked tile from an open one.
                GameObject locker = tile.transform.Find("locker").gameObject;
                Console.WriteLine("  " + tile.name + " at " + rect.anchoredPosition + " size " + rect.sizeDelta + " cost " + tile.CostField.text
                    + " icon " + (tile.icoGame.sprite == null ? "none" : tile.icoGame.sprite.name)
                    + (locker.activeSelf ? " locked, lock scale " + locker.transform.localScale : " open"));
            }
        }
        else if (GameCore.Instance != null)
        {
            // Reached when a GameCore exists but no GameController is found.
            Console.WriteLine("lobby hidden");
        }
        foreach (UniWebView view in UniWebView.Shown)
        {
            Console.WriteLine("web view: " + view.url + " insets " + view.Insets);
        }
        foreach (WebUI overlay in Object.FindObjectsOfType<WebUI>())
        {
            RectTransform area = overlay.GetComponent<RectTransform>();
            Console.WriteLine("close button over " + area.anchoredPosition + " size " + area.sizeDelta + " (tap Close)");
        }
        foreach (string control in GUI.LastFrame)
        {
            Console.WriteLine("  " + control);
        }
    }

    /// <summary>
    /// src/, the game's Assets folder, found from a directory upward.
    /// </summary>
    public static string FindDataPath(string from)
    {
        // The loop walks from the given directory up to the root, and the first one holding
        // src/Resources wins.
        for (DirectoryInfo dir = new DirectoryInfo(from); dir != null; dir = dir.Parent)
        {
            string src = Path.Combine(dir.FullName, "src");
            if (Directory.Exists(Path.Combine(src, "Resources")))
            {
                return src;
            }
        }
        // With no match, the relative "src" is resolved against the working directory when it is
        // used.
        return "src";
    }
}
