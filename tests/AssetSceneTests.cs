/*
 * Drives three example scenes through the engine host and checks what each one draws, logs or
 * records. Each test opens a Lobby, which gives it fresh engine and game state and collects Debug
 * output in lobby.Log. Scenes come from Scenes and move forward only when frames run. A GUI click
 * or text is queued first and takes effect in the next frame, so a Frames call sits between each
 * queue and each check. Only the first test calls Serve, so the reachability check in the second
 * test cannot succeed.
 */
using System.Linq;
using Assets.InternetReachabilityVerifier;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AssetSceneTests
{
    [Fact]
    public void TheReachabilityScreenDrawsTheStatusAndItsButtonsWork()
    {
        // Serve starts the server on the same port that CheckUrl points at, which lets the custom
        // reachability check reach NetVerified.
        using (Lobby lobby = new Lobby().Serve())
        {
            InternetReachabilityVerifier verifier = Scenes.BuildIrv(lobby.CheckUrl);
            verifier.captivePortalDetectionMethod = InternetReachabilityVerifier.CaptivePortalDetectionMethod.Custom;
            Assert.True(EngineHost.RunUntil(() => verifier.status == InternetReachabilityVerifier.Status.NetVerified));
            // One more frame makes GUI.LastFrame a frame drawn after the status change, so the
            // label and grid show the verified state.
            lobby.Frames(1);

            Assert.Contains("SelectionGrid: DefaultByPlatform | Google204 | MicrosoftNCSI | Apple | [Custom]", GUI.LastFrame);
            Assert.Contains("Label: NetVerified", GUI.LastFrame);
            Assert.Contains("Button: Fetch", GUI.LastFrame);
            Assert.Contains("InternetReachabilityVerifier.Status: NetVerified", lobby.Log);

            // After the click, the next frame logs PendingVerification, and verification then has
            // to succeed a second time.
            GUI.QueueClick("Force reverification");
            lobby.Frames(1);
            Assert.Contains("InternetReachabilityVerifier.Status: PendingVerification", lobby.Log);
            Assert.True(EngineHost.RunUntil(() => verifier.status == InternetReachabilityVerifier.Status.NetVerified));

            // Switching to Apple and back to Custom makes the scene log the custom method's URL
            // again, which has no cache buster appended.
            GUI.QueueClick("Apple");
            lobby.Frames(1);
            GUI.QueueClick("Custom");
            lobby.Frames(1);
            Assert.Contains("Using custom method without cache buster, url:\n" + lobby.CheckUrl, lobby.Log);

            // The queued text fills the URL field in the next frame, before Fetch is clicked, and
            // the fetch counts as finished once a frame draws 'Label: done'.
            GUI.QueueText(lobby.CheckUrl);
            lobby.Frames(1);
            GUI.QueueClick("Fetch");
            Assert.True(EngineHost.RunUntil(() => GUI.LastFrame.Contains("Label: done")));
        }
    }

    [Fact]
    public void FetchIsDisabledUntilTheNetIsVerified()
    {
        // There is no Serve here, so nothing answers on the lobby port and verification ends in
        // Error.
        using (Lobby lobby = new Lobby())
        {
            InternetReachabilityVerifier verifier = Scenes.BuildIrv(lobby.CheckUrl);
            verifier.captivePortalDetectionMethod = InternetReachabilityVerifier.CaptivePortalDetectionMethod.Custom;
            Assert.True(EngineHost.RunUntil(() => verifier.status == InternetReachabilityVerifier.Status.Error));
            GUI.QueueClick("Fetch");
            // The click on the disabled button must not start a fetch, so no frame may show
            // 'Label: done'.
            lobby.Frames(2);

            Assert.Contains("Button: Fetch (disabled)", GUI.LastFrame);
            Assert.Contains("Net status changed: Error", lobby.Log);
            Assert.Contains("Error: " + verifier.lastError, lobby.Log);
            Assert.DoesNotContain(GUI.LastFrame, line => line == "Label: done");
        }
    }

    [Fact]
    public void TheSpinButtonSpinsTheLoadedMachine()
    {
        using (Lobby lobby = new Lobby())
        {
            Scenes.BuildSlot();
            lobby.Frames(2);
            // Tap runs five frames after the click, so Spins already counts the spin when it is
            // read.
            lobby.Tap("Spin");

            Slot machine = Object.FindObjectsOfType<Slot>().Single();
            // The machine is an instantiated prefab, which is why Unity adds the '(Clone)' suffix
            // to its name.
            Assert.Equal("5ReelSlot2D(Clone)", machine.name);
            Assert.False(machine.GetComponent<SlotSimpleGUI>().enabled);
            Assert.Equal(1, machine.Spins);
            Assert.Contains("Spinning", lobby.Log);
        }
    }

    [Fact]
    public void HittingTheTargetShowsTheSecondsAndTheFirstHitOnce()
    {
        using (Lobby lobby = new Lobby())
        {
            UniWebViewCube cube = Scenes.BuildCube();
            lobby.Frames(2);
            float start = Time.time;

            // A collision with an object not named Target leaves no alert.
            EngineHost.SendCollision(cube.gameObject, new GameObject("Wall"));
            Assert.Null(cube.webViewDemo.LastAlert);

            EngineHost.SendCollision(cube.gameObject, new GameObject("Target"));
            Assert.EndsWith("seconds (first hit)", cube.webViewDemo.LastAlert);
            // The sixth space-separated word of the alert is parsed as the seconds, and it must
            // lie between 0.001 and the time read before any collision.
            float seconds = float.Parse(cube.webViewDemo.LastAlert.Split(' ')[5]);
            Assert.InRange(seconds, 0.001f, start);

            // A second hit on Target drops the '(first hit)' suffix, so that text appears only
            // once.
            EngineHost.SendCollision(cube.gameObject, new GameObject("Target"));
            Assert.EndsWith("seconds", cube.webViewDemo.LastAlert);
        }
    }
}
