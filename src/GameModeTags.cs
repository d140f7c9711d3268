/*
 * Three string constants shared as CASINO, GAME and PUSH tags.
 */
using UnityEngine;

public class GameModeTags
{
	public const string CasinoTag = "CASINO";
	public const string GameTag = "GAME";
	public const string PushTag = "PUSH";

}
