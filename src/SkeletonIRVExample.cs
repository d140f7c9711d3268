using Assets.InternetReachabilityVerifier;
using UnityEngine;
using UnityEngine.UI;

// Tracks IRV status changes and writes each new status to the log.
// To run this example, simply add it to an object and attach it to your scene.
[RequireComponent(typeof(InternetReachabilityVerifier))]
public class SkeletonIRVExample : MonoBehaviour
{
    private InternetReachabilityVerifier verifier;

    private void Start()
    {
        // RequireComponent keeps an InternetReachabilityVerifier on this object, so GetComponent
        // finds one here.
        verifier = GetComponent<InternetReachabilityVerifier>();
        verifier.statusChangedDelegate += OnStatusChanged;
    }

    /// <summary>
    /// Runs once for each status change reported by the verifier after Start has subscribed;
    /// earlier changes are not logged.
    /// </summary>
    private void OnStatusChanged(InternetReachabilityVerifier.Status status)
    {
        Debug.Log("InternetReachabilityVerifier.Status: " + status);
    }
}
