/// <summary>
/// The "game" part of the remote config.
/// </summary>
public class Config
{
	public bool isDemo;
	public string redirect;
}
