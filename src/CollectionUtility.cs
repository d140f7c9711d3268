using System;
using System.Collections.Generic;
using UnityEngine;

public class CollectionUtility
{
	/// <summary>
	/// Throws NullReferenceException when list is null or not a List&lt;T1&gt;, since "as" yields
	/// null.
	/// </summary>
	public static void LogListItems<T1>(object list)
	{
		var items = list as List<T1>;
		items.ForEach(
			delegate(T1 item)
			{
				Debug.LogError(item);
			}
		);
	}

	public static void LogDictionaryEntries<T1, T2>(object dictionary)
	{
		var entries = dictionary as Dictionary<T1, T2>;
		foreach (var entry in entries)
		{
			Debug.LogError(entry.Key + " " + entry.Value);
		}
	}

	public static void ForEachItem<T1>(object list, Action<T1> action)
	{
		List<T1> items = list as List<T1>;
		items.ForEach(item => action(item));
	}
}
