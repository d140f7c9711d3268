using System;
using System.Collections.Generic;
using UnityEngine;

public class CollectionUtility
{
	/// <summary>
	/// Throws NullReferenceException when a is null or not a List&lt;T1&gt;, since "as" yields
	/// null.
	/// </summary>
	public static void LogListItems<T1>(object a)
	{
		var c = a as List<T1>;
		c.ForEach(
			delegate(T1 d)
			{
				Debug.LogError(d);
			}
		);
	}

	public static void LogDictionaryEntries<T1, T2>(object a)
	{
		var c = a as Dictionary<T1, T2>;
		foreach (var d in c)
		{
			Debug.LogError(d.Key + " " + d.Value);
		}
	}

	public static void ForEachItem<T1>(object a, Action<T1> b)
	{
		List<T1> c = a as List<T1>;
		c.ForEach(d => b(d));
	}
}
