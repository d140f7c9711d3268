/*
 * Lazily creates one named GameObject carrying a CoroutineManager and returns that shared
 * component from Instance.
 */
using UnityEngine;

public class CoroutineManager : MonoBehaviour
{
	private static CoroutineManager _instance;

	public static CoroutineManager Instance {
		get {
			// Unity's null comparison is also true for a destroyed component, so a replacement
			// object gets created.
			if( _instance == null )
			{
				GameObject _coroutineManagerObject = new GameObject();
				_instance = _coroutineManagerObject.AddComponent< CoroutineManager >();
				_coroutineManagerObject.name = "CoroutineManager";
			}
			return _instance;
		}
	}
}
