using System;

/// <summary>
/// One entry of ObjectDictionary.
/// </summary>
[Serializable]
public class ObjectKvp : UnityKeyValuePair<string, string>
{
	public ObjectKvp(string key, string value) : base(key, value)
	{
	}
}
