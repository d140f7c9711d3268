/*
 * Loads lists from JSON text assets under Unity's Resources folders: lobby view parameters from
 * one of two paths picked by the Orientation passed in, pay items from BankDataPath, and game
 * items from GamesDataPath. Every public method loads its asset, passes the asset's text to
 * Json.NET and returns a newly deserialized list, so a caller can change its result without
 * affecting later calls. The game-item loaders also sort that list in place by Id with a
 * Comparison delegate kept in one static field. The first sorting loader to run stores its
 * comparer there, and every later sorting call reuses it. All these comparers apply the same
 * null-first, Id-based order, so which one was stored first does not change how a list is sorted.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

public class ItemDataLoader
{
	/// <summary>
	/// Shared by every sorting loader. It starts null, is assigned only inside the null branch of a
	/// sorting loader, and is never reset by this class, so the first comparer stored stays in use
	/// for all later sorts.
	/// </summary>
	private static Comparison<GameItem> cachedComparison;

	/// <summary>
	/// Portrait selects LobbyPortDataPath and every other Orientation value selects
	/// LobbyLandDataPath. For example, passing Landscape returns the landscape lobby parameters
	/// even though this is a portrait-named loader.
	/// </summary>
	public static List<ItemViewParam> LoadPortraitViewParams1(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		// Resources.Load returns null when nothing exists at the path, and the cast passes null
		// through, so a missing asset fails on the ToString call below. An object at the path that
		// is not a TextAsset makes the cast throw InvalidCastException instead.
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Portrait) ? ResourcePaths.LobbyPortDataPath : ResourcePaths.LobbyLandDataPath);
		// TextAsset.ToString yields the asset's text. The text must be a JSON array whose objects
		// map onto ItemViewParam; the JSON literal null deserializes to a null list, which is
		// returned as is.
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Parses the bank asset into pay items with no sorting, so entries keep the order they have in
	/// the JSON array. Each call reads and parses the asset again.
	/// </summary>
	public static List<PayItem> LoadPayItems1()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Loads game items from GamesDataPath and sorts them by Id before returning. If the cache is
	/// still empty, CompareById6 is stored and used; otherwise the comparer stored by an earlier
	/// call sorts this list.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems30()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		// If the asset text is the JSON literal null, the list is null here and the Sort call
		// below throws a NullReferenceException.
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		// list2 refers to the same List object as list, so sorting list2 reorders the list that is
		// returned.
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		// Reading and testing the cache happen in one expression: a stored comparer is used as it
		// is, and a new delegate is created only while the field is null.
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById6));
		}
		// List.Sort is not stable, so items with equal Id can come back in any relative order.
		// Example: entries with Id 3, a null entry and Id 1 come out as null, 1, 3.
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Returns the same parsed bank data as LoadPayItems1, deserialized again on every call; a
	/// missing asset throws on ToString.
	/// </summary>
	public static List<PayItem> LoadPayItems3()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Another unsorted bank loader; its result is a new list each time, so callers may add or
	/// remove entries without changing later results.
	/// </summary>
	public static List<PayItem> LoadPayItems25()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Null-first ordering used by List.Sort. Two nulls compare equal, a null left returns -1 so it
	/// goes before any item, a null right returns 1, and two items defer to Id.CompareTo.
	/// LoadSortedGameItems14 and LoadSortedGameItems20 reference it.
	/// </summary>
	private static int CompareById1(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Sorts the parsed game items by Id; CompareById10 is stored in the cache only if no sorting
	/// loader has filled it before this call.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems1()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById10));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Same load and in-place Id sort as the other game loaders; it offers CompareById12 to the
	/// cache when the cache is empty.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems2()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById12));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Game item loader that seeds the cache with CompareById16 on a first call; later calls reuse
	/// whatever comparer is already stored.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems3()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById16));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Parses GamesDataPath and sorts by Id; CompareById11 becomes the shared comparer only if this
	/// is the first sorting call.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems4()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById11));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Same null-first, Id-based result as CompareById1 for every input pair. Only
	/// LoadSortedGameItems6 references it.
	/// </summary>
	private static int CompareById2(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Null-first comparer referenced by LoadSortedGameItems16 and LoadSortedGameItems19. Example:
	/// a null left with a non-null right returns -1.
	/// </summary>
	private static int CompareById3(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Landscape selects LobbyLandDataPath and every other Orientation value selects
	/// LobbyPortDataPath, the reverse test of the portrait-named loaders. Passing Portrait returns
	/// the portrait lobby parameters.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams1(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Sorts game items by Id; it offers CompareById6 to the cache, the same comparer
	/// LoadSortedGameItems30 offers.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems5()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById6));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Loads and sorts game items; CompareById2 is stored in the shared field only when this runs
	/// before any other sorting loader.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems6()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById2));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Chooses LobbyLandDataPath for Landscape and LobbyPortDataPath for anything else, then
	/// deserializes that asset's JSON array.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams2(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// In-place Id sort of the parsed game list, seeding the cache with CompareById19 if it is
	/// still null.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems7()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById19));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Unsorted bank loader; a JSON literal null in the asset gives a null return instead of an
	/// exception.
	/// </summary>
	public static List<PayItem> LoadPayItems2()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Applies the same three null checks before Id.CompareTo; only LoadSortedGameItems31
	/// references it.
	/// </summary>
	private static int CompareById4(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Sorts the parsed game list by Id, storing CompareById17 on a first call; a null deserialized
	/// list makes Sort throw.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems29()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById17));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Landscape-first lobby loader: an Orientation of Landscape maps to the landscape path, all
	/// other values to the portrait path.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams3(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Loads game items and sorts them by Id; CompareById7 is cached only if the field is empty
	/// when this call runs.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems8()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById7));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Reads BankDataPath and deserializes it into pay items without reordering them.
	/// </summary>
	public static List<PayItem> LoadPayItems4()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Loads the lobby view list for the given orientation, testing for Landscape; a missing asset
	/// at the chosen path throws on ToString.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams4(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Sorts the game items by Id with the cached comparer, first storing CompareById15 when
	/// nothing is cached yet.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems9()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById15));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Another sorting loader that offers CompareById17 to the cache; the order it returns matches
	/// every other sorting loader.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems10()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById17));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Selects the lobby asset by testing for Landscape, then parses it into a new ItemViewParam
	/// list.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams5(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Portrait maps to LobbyPortDataPath and any other value to LobbyLandDataPath; the parsed list
	/// is returned without sorting.
	/// </summary>
	public static List<ItemViewParam> LoadPortraitViewParams2(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Portrait) ? ResourcePaths.LobbyPortDataPath : ResourcePaths.LobbyLandDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Landscape-tested lobby loader; an asset found at the path that is not a TextAsset makes the
	/// cast throw InvalidCastException.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams6(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Deserializes the bank asset on each call; results are not cached between calls.
	/// </summary>
	public static List<PayItem> LoadPayItems5()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Game loader that stores CompareById16 on a first call, the same comparer
	/// LoadSortedGameItems3 offers.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems11()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById16));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Null-first comparer used only by LoadSortedGameItems24; two items with equal Id return 0,
	/// and Sort may then swap them.
	/// </summary>
	private static int CompareById5(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Unsorted pay item loader reading BankDataPath.
	/// </summary>
	public static List<PayItem> LoadPayItems6()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Tests for Portrait to pick LobbyPortDataPath; every other Orientation value loads
	/// LobbyLandDataPath.
	/// </summary>
	public static List<ItemViewParam> LoadPortraitViewParams3(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Portrait) ? ResourcePaths.LobbyPortDataPath : ResourcePaths.LobbyLandDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Sorts game items by Id; CompareById14 is stored only while the cache is null.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems12()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById14));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Same as LoadSortedGameItems12, offering CompareById14 to the cache on a first call.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems13()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById14));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Portrait-tested lobby loader that returns the deserialized list for the chosen path
	/// unchanged.
	/// </summary>
	public static List<ItemViewParam> LoadPortraitViewParams4(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Portrait) ? ResourcePaths.LobbyPortDataPath : ResourcePaths.LobbyLandDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Comparer referenced by LoadSortedGameItems30 and LoadSortedGameItems5. Example: a non-null
	/// left with a null right returns 1, so the null entry goes first.
	/// </summary>
	private static int CompareById6(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Reads BankDataPath and returns the parsed pay items in file order.
	/// </summary>
	public static List<PayItem> LoadPayItems7()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Unsorted bank loader; an asset text of the JSON literal null makes it return null.
	/// </summary>
	public static List<PayItem> LoadPayItems8()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Sorts the parsed game list by Id, storing CompareById1 if this is the first sorting call.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems14()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById1));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Deserializes the bank asset again on every call and returns a new list.
	/// </summary>
	public static List<PayItem> LoadPayItems9()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Pay item loader with no sorting; a missing bank asset throws on ToString.
	/// </summary>
	public static List<PayItem> LoadPayItems10()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Landscape selects the landscape lobby asset; every other value selects the portrait one.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams7(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Reads the pay items from BankDataPath without reordering them.
	/// </summary>
	public static List<PayItem> LoadPayItems11()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Unsorted bank loader returning a new list each call.
	/// </summary>
	public static List<PayItem> LoadPayItems12()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Loads game items and sorts them by Id; here the cache, if empty, receives an anonymous
	/// delegate with the same null-first rules as the named comparers.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems()
	{
		// A missing asset at GamesDataPath makes Resources.Load return null, and ToString below
		// then throws.
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		List<GameItem> list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		Comparison<GameItem> comparison;
		// A comparer already stored by any sorting loader is reused here instead of the anonymous
		// one.
		if ((comparison = cachedComparison) == null)
		{
			// Created and stored only while the cache is null; once stored, every later sorting
			// call in this class uses it.
			comparison = (cachedComparison = new Comparison<GameItem>(delegate(GameItem left, GameItem right)
			{
				// Two null entries compare equal, so Sort may leave them in either order.
				if (left == null && right == null)
				{
					return 0;
				}
				// A null left sorts first: returning -1 places it before any non-null item.
				if (left == null)
				{
					return -1;
				}
				// A null right sorts after left by returning 1, which keeps the null-first rule
				// symmetric.
				if (right == null)
				{
					return 1;
				}
				// Both items exist, so the sign of Id.CompareTo decides their order. Example: Ids
				// 5 and 2 give a positive result, and 2 is placed first.
				return left.Id.CompareTo(right.Id);
			}));
		}
		// Sorts in place; equal Ids may change their relative order because List.Sort is not
		// stable.
		list.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Unsorted bank loader; each call parses the asset text again.
	/// </summary>
	public static List<PayItem> LoadPayItems13()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Sorts game items by Id, seeding the cache with CompareById3 on a first call.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems16()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById3));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Same null-first, Id-based result as the other CompareById methods; LoadSortedGameItems8 and
	/// LoadSortedGameItems25 reference it.
	/// </summary>
	private static int CompareById7(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Portrait maps to the portrait lobby asset and every other value to the landscape one.
	/// </summary>
	public static List<ItemViewParam> LoadPortraitViewParams5(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Portrait) ? ResourcePaths.LobbyPortDataPath : ResourcePaths.LobbyLandDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Reads the bank asset and returns its pay items in JSON order.
	/// </summary>
	public static List<PayItem> LoadPayItems14()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Null-first comparer referenced only by LoadSortedGameItems18.
	/// </summary>
	private static int CompareById8(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Loads and sorts game items; CompareById4 is cached only if no earlier sorting call filled
	/// the field.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems31()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById4));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Unsorted pay item loader reading BankDataPath.
	/// </summary>
	public static List<PayItem> LoadPayItems16()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Lobby loader testing for Landscape; any other Orientation value falls through to
	/// LobbyPortDataPath.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams8(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Id sort of the parsed game list, storing CompareById13 when the cache is empty.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems17()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById13));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Game loader that offers CompareById8 to the cache; a null deserialized list makes Sort
	/// throw.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems18()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById8));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Comparer used by LoadSortedGameItems22 and LoadSortedGameItems28; two nulls return 0.
	/// </summary>
	private static int CompareById9(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Null-first comparer referenced only by LoadSortedGameItems1.
	/// </summary>
	private static int CompareById10(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Sorts game items by Id, offering CompareById3 to the cache, like LoadSortedGameItems16.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems19()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById3));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Returns the bank's pay items without sorting them.
	/// </summary>
	public static List<PayItem> LoadPayItems15()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Chooses the lobby path by testing for Landscape and deserializes that asset.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams9(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Comparer referenced only by LoadSortedGameItems4, ordering nulls before items and items by
	/// Id.
	/// </summary>
	private static int CompareById11(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Unsorted bank loader; a non-TextAsset object at the path makes the cast throw
	/// InvalidCastException.
	/// </summary>
	public static List<PayItem> LoadPayItems20()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Same resource choice and result as LoadPortraitViewParams1.
	/// </summary>
	public static List<ItemViewParam> LoadViewParams(Orientation orientation)
	{
		// Landscape selects LobbyLandDataPath; Portrait and every other Orientation value select
		// LobbyPortDataPath.
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Parses BankDataPath into pay items in file order.
	/// </summary>
	public static List<PayItem> LoadPayItems17()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Unsorted pay item loader; the returned list is not shared with other calls.
	/// </summary>
	public static List<PayItem> LoadPayItems18()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Null-first comparer referenced only by LoadSortedGameItems2.
	/// </summary>
	private static int CompareById12(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Reads the bank asset on every call and returns the parsed list unchanged.
	/// </summary>
	public static List<PayItem> LoadPayItems19()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Sorts the parsed game items by Id; CompareById1 is stored only if the cache is still null.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems20()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById1));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Comparer referenced only by LoadSortedGameItems17; a null left returns -1 before Id is read.
	/// </summary>
	private static int CompareById13(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Unsorted pay item loader.
	/// </summary>
	public static List<PayItem> LoadPayItems21()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Game loader that offers CompareById17 to the cache on a first call.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems21()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById17));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Null-first comparer shared by LoadSortedGameItems12 and LoadSortedGameItems13.
	/// </summary>
	private static int CompareById14(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Sorts game items by Id, storing CompareById9 when no comparer is cached yet.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems22()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById9));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Loads game items and sorts them by Id, seeding the cache with CompareById18 if it is empty.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems23()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById18));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Landscape-tested lobby loader; any value other than Landscape loads the portrait asset.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams11(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Picks the lobby asset by testing for Landscape and parses its JSON array.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams12(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Id sort of the game list, offering CompareById5 to the cache when it is null.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems24()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById5));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Reads BankDataPath and returns the pay items in the order the JSON lists them.
	/// </summary>
	public static List<PayItem> LoadPayItems22()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Null-first comparer referenced only by LoadSortedGameItems9.
	/// </summary>
	private static int CompareById15(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Portrait maps to LobbyPortDataPath; every other Orientation value maps to LobbyLandDataPath.
	/// </summary>
	public static List<ItemViewParam> LoadPortraitViewParams6(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Portrait) ? ResourcePaths.LobbyPortDataPath : ResourcePaths.LobbyLandDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Comparer referenced by LoadSortedGameItems3 and LoadSortedGameItems11; non-null items are
	/// ordered by Id.CompareTo.
	/// </summary>
	private static int CompareById16(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Null-first comparer referenced by four loaders: LoadSortedGameItems29, 10, 21 and 27.
	/// </summary>
	private static int CompareById17(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Comparer referenced by LoadSortedGameItems23 and LoadSortedGameItems26; a null right returns
	/// 1.
	/// </summary>
	private static int CompareById18(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Sorts game items by Id, storing CompareById7 if this is the first sorting call.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems25()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById7));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Portrait-tested lobby loader returning the parsed list for the chosen path.
	/// </summary>
	public static List<ItemViewParam> LoadPortraitViewParams7(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Portrait) ? ResourcePaths.LobbyPortDataPath : ResourcePaths.LobbyLandDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Unsorted pay item loader that parses the bank asset again on each call.
	/// </summary>
	public static List<PayItem> LoadPayItems23()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Game loader offering CompareById18 to the cache; its result order matches every other
	/// sorting loader.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems26()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById18));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Selects the portrait lobby asset for Portrait and the landscape one for every other value.
	/// </summary>
	public static List<ItemViewParam> LoadPortraitViewParams8(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Portrait) ? ResourcePaths.LobbyPortDataPath : ResourcePaths.LobbyLandDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Landscape maps to the landscape lobby asset, any other value to the portrait one.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams13(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Landscape-tested lobby loader; a missing asset at the chosen path throws on ToString.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams14(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Reads BankDataPath and returns its pay items unsorted; a JSON literal null in the asset
	/// gives a null return.
	/// </summary>
	public static List<PayItem> LoadPayItems()
	{
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Chooses the lobby asset by testing for Landscape and returns a new list parsed from it.
	/// </summary>
	public static List<ItemViewParam> LoadLandscapeViewParams15(Orientation orientation)
	{
		List<ItemViewParam> list = new List<ItemViewParam>();
		TextAsset textAsset = (TextAsset)Resources.Load((orientation == Orientation.Landscape) ? ResourcePaths.LobbyLandDataPath : ResourcePaths.LobbyPortDataPath);
		return JsonConvert.DeserializeObject<List<ItemViewParam>>(textAsset.ToString());
	}

	/// <summary>
	/// Null-first comparer referenced by LoadSortedGameItems7 and LoadSortedGameItems32.
	/// </summary>
	private static int CompareById19(GameItem left, GameItem right)
	{
		if (left == null && right == null)
		{
			return 0;
		}
		if (left == null)
		{
			return -1;
		}
		if (right == null)
		{
			return 1;
		}
		return left.Id.CompareTo(right.Id);
	}

	/// <summary>
	/// Sorts the parsed game items by Id, seeding the cache with CompareById17 if it is still
	/// empty.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems27()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById17));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Game loader that stores CompareById9 on a first call; later calls reuse the cached comparer.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems28()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById9));
		}
		list2.Sort(comparison);
		return list;
	}

	/// <summary>
	/// Returns the bank's pay items in file order without sorting.
	/// </summary>
	public static List<PayItem> LoadPayItems24()
	{
		List<PayItem> list = new List<PayItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.BankDataPath);
		return JsonConvert.DeserializeObject<List<PayItem>>(textAsset.ToString());
	}

	/// <summary>
	/// Loads game items and sorts them by Id; CompareById19 is cached only if no comparer is stored
	/// yet, and a null list makes Sort throw.
	/// </summary>
	public static List<GameItem> LoadSortedGameItems32()
	{
		List<GameItem> list = new List<GameItem>();
		TextAsset textAsset = (TextAsset)Resources.Load(ResourcePaths.GamesDataPath);
		list = JsonConvert.DeserializeObject<List<GameItem>>(textAsset.ToString());
		List<GameItem> list2 = list;
		Comparison<GameItem> comparison;
		if ((comparison = ItemDataLoader.cachedComparison) == null)
		{
			comparison = (ItemDataLoader.cachedComparison = new Comparison<GameItem>(ItemDataLoader.CompareById19));
		}
		list2.Sort(comparison);
		return list;
	}
}
