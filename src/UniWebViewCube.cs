/*
 * Reports the seconds from Start until each collision with an object named Target to the demo's
 * webview alert.
 */
using UnityEngine;

#pragma warning disable 612



public class UniWebViewCube : MonoBehaviour

{

	public UniWebDemo webViewDemo;

	private float startTime;
	
	private void OnCollisionEnter(Collision other)
	{
		switch (other.gameObject.name)
		{
			case "Target":
				webViewDemo.ShowAlertInWebview(Time.time - startTime, isFirstHit);
				// Only the first Target hit passes true.
				isFirstHit = false;
				break;

		}
	}

	private void Start()
	{
		startTime = Time.time;
	}

	private bool isFirstHit = true;
	
}
