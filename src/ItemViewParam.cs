/// <summary>
/// Layout of one lobby child, read from data/lobbyLand or data/lobbyPort. size, position and scale
/// hold vectors as JSON text.
/// </summary>
public class ItemViewParam
{
	public string Name;
	public string size;
	public string position;
	public string scale;
	public bool Expanded;
}
