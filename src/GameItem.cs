/// <summary>
/// One lobby tile, read from data/games.
/// </summary>
public class GameItem
{
	public int Id;
	public int Cost;
	public string UrlGame;
	public string NameIco;
	public bool Locked;
}
