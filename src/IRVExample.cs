/*
 * Shows a Unity GUI panel for an InternetReachabilityVerifier: the user can pick its
 * captive-portal detection method, force a new check, watch the status and, once the net is
 * verified, fetch a typed URL. Start finds the verifier, subscribes to its status changes and
 * builds the method names for the selection grid. OnGUI reads the verifier's method and status
 * back on every pass, so the grid follows changes the verifier makes itself. Logged lines go both
 * to the Unity console and into a StringBuilder shown in a scroll view.
 */
using UnityEngine;
using System.Text;

using Assets.InternetReachabilityVerifier;


public class IRVExample : MonoBehaviour 
{
	public InternetReachabilityVerifier internetReachabilityVerifier;
	/// <summary>
	/// Holds every logged line for the scroll view and only grows.
	/// </summary>
	private StringBuilder sb = new StringBuilder();
	private Vector2 scroll;
	private string testField = "http://www.google.com";
	/// <summary>
	/// Null until the first Fetch; each Fetch replaces it with a new request.
	/// </summary>
	private WWW wwwTest;
	private int toolbarInt = 0;
	private string[] methodNameStrings;
	/// <summary>
	/// Set while DefaultByPlatform is chosen and the method it resolved to has not been logged yet.
	/// </summary>
	private bool isFirst;
	
	void Start()
	{
		// Unity's bool conversion also treats a destroyed object as missing, so an unset or
		// destroyed reference falls back to a scene search.
		if (!internetReachabilityVerifier)
		{
			internetReachabilityVerifier = FindObjectOfType(typeof(InternetReachabilityVerifier)) as InternetReachabilityVerifier;
			if (!internetReachabilityVerifier)
			{
				Debug.LogError("No Internet Reachability Verifier set up for the IRVExample and none can be found in the scene!", this);
				return;
			}
		}
		
		internetReachabilityVerifier.statusChangedDelegate += defaultByPlatformStatusChanged;
		
		LogLine("IRVExample log:\n");
		
		LogLine("Selected method: "+internetReachabilityVerifier.captivePortalDetectionMethod);
		

		if (internetReachabilityVerifier.captivePortalDetectionMethod == InternetReachabilityVerifier.CaptivePortalDetectionMethod.DefaultByPlatform) isFirst = true;
		toolbarInt = (int)internetReachabilityVerifier.captivePortalDetectionMethod;
		// COUNT_TYPES is the trailing enum value, so values 0 to COUNT_TYPES-1 each get one grid
		// cell and a cell index casts straight back to the enum.
		int methodCountTypes = (int)InternetReachabilityVerifier.CaptivePortalDetectionMethod.COUNT_TYPES;
		methodNameStrings = new string[methodCountTypes];
		
		for (int i = 0; i < methodCountTypes; i++)
		{
			methodNameStrings[i] = ((InternetReachabilityVerifier.CaptivePortalDetectionMethod)i).ToString();
		}
	}
	private void OnGUI()
	{
        // Any value above zero is taken as the resolved method, and clearing isFirst makes this
        // log line appear once per DefaultByPlatform selection.
        if (isFirst && (int)internetReachabilityVerifier.captivePortalDetectionMethod > 0)
        {
            LogLine("DefaultByPlatform selected, actual method: " + internetReachabilityVerifier.captivePortalDetectionMethod);
            isFirst = false;
        }

        GUI.color = new Color(0.9f, 0.95f, 1.0f);
		GUILayout.Label("Strobotnik InternetReachabilityVerifier for Unity");
		
		GUILayout.Label("Selected method: (changes to actual method as needed)");
		toolbarInt = (int)internetReachabilityVerifier.captivePortalDetectionMethod;
		int toolbarInt_newValue = GUILayout.SelectionGrid(toolbarInt, methodNameStrings, 2);
		if (toolbarInt != toolbarInt_newValue)
		{
			toolbarInt = toolbarInt_newValue;
			internetReachabilityVerifier.captivePortalDetectionMethod = (InternetReachabilityVerifier.CaptivePortalDetectionMethod)toolbarInt;
			
			if (toolbarInt == (int)InternetReachabilityVerifier.CaptivePortalDetectionMethod.DefaultByPlatform) 
			{
				isFirst = true;
			}
			else if (toolbarInt == (int)InternetReachabilityVerifier.CaptivePortalDetectionMethod.Custom)
			{
				LogLine("Using custom method "+
					((internetReachabilityVerifier.customMethodWithCacheBuster)? "with cache buster, base url:\n" : "without cache buster, url:\n" ) +
					internetReachabilityVerifier.customMethodURL);
			}
		}
		
		
		if (GUILayout.Button("Force reverification"))
		{
			// Resetting the status to PendingVerification is how the panel asks for another check.
			internetReachabilityVerifier.status = InternetReachabilityVerifier.Status.PendingVerification;
		}
		GUILayout.BeginHorizontal();
			GUI.color = new Color(0.7f,0.8f,0.9f);
			GUILayout.Label("Status: ");
			GUI.color = Color.white;
			GUILayout.Label(""+internetReachabilityVerifier.status);
		GUILayout.EndHorizontal();
		
		GUI.color = new Color(0.7f,0.8f,0.9f);
		GUILayout.Label("Test WWW access:");
		bool fetchButtonEnabled = (internetReachabilityVerifier.status == InternetReachabilityVerifier.Status.NetVerified);
		GUILayout.BeginHorizontal();
			// Fetch stays disabled until NetVerified and while a request is still running, so only
			// one request is in flight.
			if (!fetchButtonEnabled || (wwwTest != null && !wwwTest.isDone))
				GUI.enabled = false;
			if (GUILayout.Button("Fetch"))
			{
				wwwTest = new WWW(testField);
			}
			// The URL field locks only during a request, and GUI.enabled is reset afterwards so
			// later controls stay usable.
			if (wwwTest != null && !wwwTest.isDone)
				GUI.enabled = false;
			else
				GUI.enabled = true;
			testField = GUILayout.TextField(testField);
			GUI.enabled = true;
		GUILayout.EndHorizontal();
		
		string testText = "";
		if (wwwTest != null)
		{
			// An error is shown before done; a progress of 0.427 shows as "progress:42%".
			if (wwwTest.error != null && wwwTest.error.Length > 0)
			{
				testText = "error:"+wwwTest.error;
			}
			else if (wwwTest.isDone)
			{
				testText = "done";
			}
			else
			{
				testText = "progress:"+(int)(wwwTest.progress*100f)+"%";
			}
		}
		GUILayout.Label(testText);
		
		GUI.color = Color.white;
		scroll = GUILayout.BeginScrollView(scroll);
		GUILayout.Label(sb.ToString());
		GUILayout.EndScrollView();
	}

	private void defaultByPlatformStatusChanged(InternetReachabilityVerifier.Status status)
	{
		LogLine("Net status changed: " + status);
		
		if (status == InternetReachabilityVerifier.Status.Error)
		{
			string lastError = internetReachabilityVerifier.lastError;
			LogLine("Error: " + lastError);
			// A missing crossdomain.xml error gets an extra hint about the editor's security
			// emulation setting.
			if (lastError.Contains("no crossdomain.xml"))
			{
				LogLine("See http://docs.unity3d.com/Manual/SecuritySandbox.html - You should also check WWW Security Emulation Host URL of Unity Editor in Edit->Project Settings->Editor");
			}
		}
	}

    private void LogLine(string str)
    {
        // Each entry ends with a newline so the scroll view shows one entry per line.
        sb.Append(str + "\n");
        Debug.Log(str, this);
    }
}
