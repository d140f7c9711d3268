/// <summary>
/// Paths are relative to a Resources folder and carry no file extension. PrefabFolder ends with a
/// slash because callers append an object name to it directly.
/// </summary>
public class ResourcePaths {
	//Directories path
	/// <summary>
	/// Icon atlas path
	/// </summary>
	public static string AtlasPath = "art/atlas";
	/// <summary>
	/// Prefabs path
	/// </summary>
	public static string PrefabFolder = "prefabs/";
	/// <summary>
	/// Games folder
	/// </summary>
	public static string GamesDataPath = "data/games";
	/// <summary>
	/// Banks folder
	/// </summary>
	public static string BankDataPath = "data/bank";
	/// <summary>
	/// Lobby land folder
	/// </summary>
	public static string LobbyLandDataPath = "data/lobbyLand";
	/// <summary>
	/// Lobby port folder
	/// </summary>
	public static string LobbyPortDataPath = "data/lobbyPort";

	//objects path
	/// <summary>
	/// WebView prefab
	/// </summary>
	public static string WebViewPrefKey = "WebViewPref";
	/// <summary>
	/// WebView prefab object name
	/// </summary>
	public static string WebViewObjectName = "UniWebViewObject";
}
