/*
 * Tests library pieces the lobby game relies on: the HTTPRequest component, the UnityTest
 * assertion runner, save deletion, the name generator, ObjectDictionary, Android location
 * building, logging helpers, UniWebViewMessage parsing, settings assets and resource lookups. The
 * network tests use the lobby's config server, a port with nothing bound to it, or a listener that
 * accepts connections but never replies. Most tests open a Lobby first so that statics, prefs and
 * the copied Resources folder are fresh. The ObjectDictionary test and the first message-parsing
 * test need none of that and skip it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityTest;
using Xunit;
using Object = UnityEngine.Object;

public class LibraryTests
{
    /// <summary>
    /// Sends a GET, or a POST with the form and an X-Game header when form is given. It then runs
    /// frames until the callback has filled answer and the request is gone, and returns what the
    /// callback received.
    /// </summary>
    private static PackBinding Request(string url, int timeOut = 10, byte[] form = null)
    {
        PackBinding answer = null;
        HTTPRequest request = HTTPRequest.CreateRequest();
        request.TIME_OUT = timeOut;
        if (form == null)
        {
            request.Get(url, result => answer = result);
        }
        else
        {
            request.POST(url, form, new Dictionary<string, string> { { "X-Game", "lobby" } }, result => answer = result);
        }
        // The check request == null uses Unity's overloaded equality, which is true once the
        // component is destroyed. So this also waits for the request to remove itself. 1200 is the
        // limit passed to RunUntil.
        Assert.True(EngineHost.RunUntil(() => answer != null && request == null, 1200));
        return answer;
    }

    [Fact]
    public void HttpRequestHandsOnTheTextOrTheErrorAndGoes()
    {
        using (Lobby lobby = new Lobby().Serve("{\"game\": 1}"))
        {
            PackBinding ok = Request(lobby.CheckUrl);
            Assert.Equal(PayContext.OK, ok.Context);
            // Label holds the body exactly as it was served, which is the json encrypted under
            // Lobby.Key. HTTPRequest does not decrypt it.
            Assert.Equal(ConfigServer.Encrypt("{\"game\": 1}", Lobby.Key), ok.Label);
            PackBinding posted = Request(lobby.CheckUrl, form: System.Text.Encoding.UTF8.GetBytes("coins=5"));
            // A POST to the same URL gets the same body back as the GET.
            Assert.Equal(ok.Label, posted.Label);

            // FreePort returns a port that was just released, so the connection is refused. The
            // request then reports ClientError with a non-empty message and leaves no HTTPRequest
            // in the scene.
            PackBinding refused = Request("http://127.0.0.1:" + Lobby.FreePort() + "/");
            Assert.Equal(PayContext.ClientError, refused.Context);
            Assert.False(string.IsNullOrEmpty(refused.Label));
            Assert.Empty(Object.FindObjectsOfType<HTTPRequest>());
        }
    }

    [Fact]
    public void HttpRequestGivesClientErrorOnTimeout()
    {
        using (Lobby lobby = new Lobby())
        {
            // The listener is started but never accepts or answers, so the request can only end
            // through its own time-out.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                PackBinding answer = Request("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/", 1);
                Assert.Equal(PayContext.ClientError, answer.Context);
                // With TIME_OUT set to 1, the ClientError has to come after at least one second of
                // game time and before five.
                Assert.InRange(Time.time, 1f, 5f);
            }
            finally
            {
                silent.Stop();
            }
        }
    }

    /// <summary>
    /// Passes while the property it reads is at least the constant. For example, 1 &gt;= 0.5 passes
    /// and 0.1 &gt;= 0.5 fails.
    /// </summary>
    private class AtLeast : ComparerBaseGeneric<float>
    {
        protected override bool Compare(float a, float b)
        {
            return a >= b;
        }
    }

    [Fact]
    public void CheckAllCountsChecksAndFailsWithTheFailureText()
    {
        using (Lobby lobby = new Lobby())
        {
            GameObject cube = new GameObject("Cube");
            AssertionComponent assertion = cube.AddComponent<AssertionComponent>();
            AtLeast comparer = ScriptableObject.CreateInstance<AtLeast>();
            // The comparer reads cube.transform.localScale.x through its property path and
            // compares it with the constant 0.5.
            comparer.go = cube;
            comparer.thisPropertyPath = "transform.localScale.x";
            comparer.compareToType = ComparerBase.CompareToType.CompareToConstantValue;
            comparer.constantValueGeneric = 0.5f;
            assertion.Action = comparer;

            // The default scale x of 1 passes, so exactly one check is counted and there is no
            // failure.
            AssertionRunner.CheckAll();
            Assert.Equal(1, assertion.checksPerformed);
            Assert.False(assertion.hasFailed);

            cube.transform.localScale = new Vector3(0.1f, 1f, 1f);
            // With scale x 0.1 the check fails and CheckAll throws. checksPerformed still goes up
            // to 2, the message is the comparer's own, and StackTrace names the object the check
            // was created in.
            AssertionFailureException failure = Assert.Throws<AssertionFailureException>(() => AssertionRunner.CheckAll());

            Assert.Equal(2, assertion.checksPerformed);
            Assert.True(assertion.hasFailed);
            Assert.Equal(comparer.GetFailureMessage(), failure.Message);
            Assert.Contains("Cube.transform.localScale.x is 0.1", failure.Message);
            Assert.Equal("Created in Cube", failure.StackTrace);
        }
    }

    [Fact]
    public void EveryDeleteSaveMethodRemovesEveryKey()
    {
        using (Lobby lobby = new Lobby())
        {
            DeleteSave deleteSave = new GameObject("Saves").AddComponent<DeleteSave>();
            // Each public instance method declared on DeleteSave is called in turn, after both
            // keys are set again. The method's name is the assertion message, so a failing method
            // is named.
            foreach (MethodInfo method in typeof(DeleteSave).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                PlayerPrefs.SetInt("install", 1);
                PlayerPrefs.SetString("user_info", "{}");
                method.Invoke(deleteSave, null);
                Assert.False(PlayerPrefs.HasKey("install") || PlayerPrefs.HasKey("user_info"), method.Name);
            }
        }
    }

    [Fact]
    public void GeneratedNamesAreWrittenOneFileEachAndReadBack()
    {
        using (Lobby lobby = new Lobby())
        {
            GeneratorBullShit generator = new GameObject("Generator").AddComponent<GeneratorBullShit>();
            // With sizeArray 5, generation must give five names, write one .txt file per distinct
            // name under Resources/secret, and read back texts that equal the names in order.
            generator.sizeArray = 5;

            generator.GoGoGeneration();
            generator.GoGoRead();

            Assert.Equal(5, generator.names.Count);
            // Each name starts with an upper-case consonant or SH/ZH and a vowel or 'ae', followed
            // by four to nine lower-case consonant-vowel syllables. For example, Ba followed by
            // be, bi, bo, bu matches with four.
            Regex shape = new Regex("^(SH|ZH|[BCDFGHJKLMNPQRSTVWX])(ae|[aeiouy])((sh|zh|[bcdfghjklmnpqrstvwx])(ae|[aeiouy])){4,9}$");
            Assert.All(generator.names, name => Assert.Matches(shape, name));
            Assert.Equal(generator.names.Distinct().Count(), Directory.GetFiles(Path.Combine(lobby.DataPath, "Resources", "secret"), "*.txt").Length);
            Assert.Equal(generator.names, generator.bullshit.Select(text => text.text));
        }
    }

    [Fact]
    public void ObjectDictionarySetsReplacesInPlaceAndRemovesWithNull()
    {
        // values starts as an empty list. Writing an existing key replaces its value in place, so
        // 'a' stays at index 0 and the count stays 2.
        ObjectDictionary dictionary = new ObjectDictionary { values = new List<ObjectKvp>() };
        dictionary["a"] = "1";
        dictionary["b"] = "2";
        dictionary["a"] = "3";

        Assert.Equal("a", dictionary.values[0].Key);
        Assert.Equal("3", dictionary["a"]);
        Assert.Equal(2, dictionary.Count);

        // Writing null removes the key instead of storing null.
        dictionary["b"] = null;

        Assert.Equal(1, dictionary.Count);
        Assert.False(dictionary.ContainsKey("b"));

        // Assigning a second list with the same key leaves one entry, which holds the newer value.
        PairsDictionary assigned = new PairsDictionary();
        assigned.Assign(new List<UnityKeyValuePair<string, string>> { new UnityKeyValuePair<string, string>("a", "1") });
        assigned.Assign(new List<UnityKeyValuePair<string, string>> { new UnityKeyValuePair<string, string>("a", "2") });

        Assert.Equal(1, assigned.Count);
        Assert.Equal("2", assigned["a"]);
    }

    /// <summary>
    /// Exists only to reach the KeyValuePairs setter from the test.
    /// </summary>
    private class PairsDictionary : ObjectDictionary
    {
        public void Assign(List<UnityKeyValuePair<string, string>> pairs)
        {
            KeyValuePairs = pairs;
        }
    }

    [Fact]
    public void ALocationGetsLatitudeAndLongitudeFromThePair()
    {
        using (Lobby lobby = new Lobby())
        {
            List<string> calls = new List<string>();
            // Each call made on a Location object is recorded as the method name plus its first
            // argument, and the handler returns null.
            AndroidJavaObject.RegisterHandler("android.location.Location", (method, args) => { calls.Add(method + " " + args[0]); return null; });
            DoubleValuePair pair = new DoubleValuePair();
            pair.SetFirstValue(51.5);
            pair.SetSecondValue(-0.12);

            AndroidJavaObject location = pair.ToAndroidLocation();

            Assert.Equal("android.location.Location", location.className);
            // Latitude must be set from the first value, and before longitude is set from the
            // second.
            Assert.Equal(new List<string> { "setLatitude 51.5", "setLongitude -0.12" }, calls);
        }
    }

    [Fact]
    public void CollectionUtilityLogsEachItemAndCallsBackPerItem()
    {
        using (Lobby lobby = new Lobby())
        {
            CollectionUtility.LogListItems<int>(new List<int> { 7, 8 });
            CollectionUtility.LogDictionaryEntries<string, int>(new Dictionary<string, int> { { "coins", 5 } });
            List<string> seen = new List<string>();
            CollectionUtility.ForEachItem<string>(new List<string> { "x", "y" }, seen.Add);

            // The log must hold exactly these lines. List items are logged as their values, and a
            // dictionary entry as key and value separated by a space.
            Assert.Equal(new List<string> { "7", "8", "coins 5" }, lobby.Log);
            Assert.Equal(new List<string> { "x", "y" }, seen);
        }
    }

    [Fact]
    public void AWebMessageSplitsSchemePathAndUnescapedQuery()
    {
        // The scheme is taken before '://' and the path up to '?'. '%20' is unescaped, a repeated
        // key keeps its last value, and a key without '=' is dropped.
        UniWebViewMessage message = new UniWebViewMessage("game://open/slot?name=big%20win&id=1&id=2&flag");

        Assert.Equal("game", message.Scheme);
        Assert.Equal("open/slot", message.Path);
        Assert.Equal("big win", message.QueryParams["name"]);
        Assert.Equal("2", message.QueryParams["id"]);
        Assert.False(message.QueryParams.ContainsKey("flag"));
    }

    [Fact]
    public void AWebMessageWithoutSchemeIsLoggedAndLeftEmpty()
    {
        using (Lobby lobby = new Lobby())
        {
            // Text with no scheme part leaves Scheme and QueryParams null and logs the bad url.
            UniWebViewMessage message = new UniWebViewMessage("no scheme here");

            Assert.Null(message.Scheme);
            Assert.Null(message.QueryParams);
            Assert.Contains("Bad url scheme. Can not be parsed to UniWebViewMessage: no scheme here", lobby.Log);
        }
    }

    [Fact]
    public void SettingsLoadFromResourcesOrFallBackToTheirDefaults()
    {
        using (Lobby lobby = new Lobby())
        {
            // A FlurrySetting asset written into the copied Resources overrides the default AppId
            // until ResetDefaultAppId is called. IdsSetting returns the GameConfig URL that
            // Lobby's constructor rewrote to the lobby port.
            File.WriteAllText(Path.Combine(lobby.DataPath, "Resources", "FlurrySetting.asset"), "{\"script\": \"FlurrySetting\", \"AppId\": \"flurry-app\"}");

            Assert.Equal("http://127.0.0.1:" + lobby.Port + "/config", IdsSetting.Instance.GameConfig);
            Assert.Equal("lobby-config-key", IdsSetting.Instance.KeyConfig);
            Assert.Equal(new List<string> { "blocked.example" }, IdsSetting.Instance.DisableURLs);
            Assert.Equal("flurry-app", FlurrySetting.GetDefaultAppId());
            FlurrySetting.ResetDefaultAppId();
            Assert.Equal("app", FlurrySetting.GetDefaultAppId());
            Assert.Equal("app", OneSignalSetting.GetAppIdOrDefault());
            Assert.Equal("key", OneSignalSetting.GetKeyIdOrAppKey());
        }
    }

    [Fact]
    public void ResourcesManagerFindsIconsAndThePrefabAndCoroutinesShareOneObject()
    {
        using (Lobby lobby = new Lobby())
        {
            GameObject prefab = new GameObject("UniWebViewObject");
            // The prefab is registered under the path that GetWebViewPrefab must load, and that
            // very object has to come back.
            Resources.RegisterPrefab("prefabs/UniWebViewObject", prefab);

            Assert.Equal("gold", ResourcesManager.GetIcon("gold").name);
            Assert.Null(ResourcesManager.GetIcon("missing"));
            Assert.Contains("[ResourcesManager] Ico not found missing", lobby.Log);
            Assert.Same(prefab, ResourcesManager.GetWebViewPrefab());
            // Reading Instance twice yields the same object, and only one CoroutineManager exists
            // in the scene.
            Assert.Same(CoroutineManager.Instance, CoroutineManager.Instance);
            Assert.Single(Object.FindObjectsOfType<CoroutineManager>());
        }
    }
}
