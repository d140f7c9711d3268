using UnityEngine;

#pragma warning disable 612



public class UniWebViewCube : MonoBehaviour

{

	public UniWebDemo webViewDemo;

	private float time;
	
	private void OnCollisionEnter(Collision other)
	{
		switch (other.gameObject.name)
		{
			case "Target":
				webViewDemo.ShowAlertInWebview(Time.time - time, TimeToFirst);
				// Later hits then always pass false.
				TimeToFirst = false;
				break;

		}
	}

	private void Start()
	{
		// Hits report seconds elapsed since this.
		time = Time.time;
	}

	private bool TimeToFirst = true;
	
}
