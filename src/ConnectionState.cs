/// <summary>
/// Three named states: the lobby, the slots, and no internet.
/// </summary>
public enum ConnectionState
{
	Lobby,
	Slots,
	NoInternet
}
