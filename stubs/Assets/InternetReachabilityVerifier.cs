// Stand-in for the internet reachability verifier plug-in. It is not that plug-in: it checks for
// real, with the engine's WWW, that a page of the chosen method answers, and reports the verdict.
using System.Collections;
using UnityEngine;

namespace Assets.InternetReachabilityVerifier
{
    public class InternetReachabilityVerifier : MonoBehaviour
    {
        public enum Status
        {
            Offline,
            PendingVerification,
            Error,
            Mismatch,
            NetVerified
        }

        public enum CaptivePortalDetectionMethod
        {
            DefaultByPlatform,
            Google204,
            MicrosoftNCSI,
            Apple,
            Custom,
            COUNT_TYPES
        }

        public delegate void StatusChangedDelegate(Status newStatus);

        public StatusChangedDelegate statusChangedDelegate;

        public CaptivePortalDetectionMethod captivePortalDetectionMethod = CaptivePortalDetectionMethod.DefaultByPlatform;

        public string customMethodURL = string.Empty;

        public bool customMethodWithCacheBuster = false;

        public string lastError = string.Empty;

        private Status currentStatus = Status.Offline;

        /// <summary>
        /// Setting PendingVerification checks again.
        /// </summary>
        public Status status
        {
            get { return currentStatus; }
            set
            {
                if (value == currentStatus)
                {
                    return;
                }
                currentStatus = value;
                if (statusChangedDelegate != null)
                {
                    statusChangedDelegate(value);
                }
                if (value == Status.PendingVerification)
                {
                    StartCoroutine(Verify());
                }
            }
        }

        /// <summary>
        /// The first check starts a frame after Start, once every script has seen the settings.
        /// </summary>
        private IEnumerator Start()
        {
            yield return null;
            status = Status.PendingVerification;
        }

        private IEnumerator Verify()
        {
            // Here DefaultByPlatform always becomes Google204, whatever the platform, unlike the
            // plug-in, which picks a method that suits the running platform.
            if (captivePortalDetectionMethod == CaptivePortalDetectionMethod.DefaultByPlatform)
            {
                captivePortalDetectionMethod = CaptivePortalDetectionMethod.Google204;
            }
            string url;
            string expected;
            switch (captivePortalDetectionMethod)
            {
                case CaptivePortalDetectionMethod.MicrosoftNCSI:
                    url = "http://www.msftncsi.com/ncsi.txt";
                    expected = "Microsoft NCSI";
                    break;
                case CaptivePortalDetectionMethod.Apple:
                    url = "http://captive.apple.com/hotspot-detect.html";
                    expected = "Success";
                    break;
                case CaptivePortalDetectionMethod.Custom:
                    url = customMethodURL + (customMethodWithCacheBuster ? (customMethodURL.Contains("?") ? "&" : "?") + Random.Range(0, int.MaxValue) : string.Empty);
                    expected = string.Empty;
                    break;
                default:
                    url = "http://clients3.google.com/generate_204";
                    expected = string.Empty;
                    break;
            }
            WWW check = new WWW(url);
            yield return check;
            if (!string.IsNullOrEmpty(check.error))
            {
                lastError = check.error;
                // After an error or mismatch, this stub schedules no retry, so the status stays
                // until something sets PendingVerification again; the plug-in retries on its own
                // after a delay.
                status = Status.Error;
            }
            else if (expected.Length > 0 ? !check.text.Contains(expected) : captivePortalDetectionMethod == CaptivePortalDetectionMethod.Google204 && check.text.Length > 0)
            {
                lastError = "Unexpected answer from " + url;
                status = Status.Mismatch;
            }
            else
            {
                status = Status.NetVerified;
            }
        }
    }
}
