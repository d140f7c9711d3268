/*
 * Parses a raw URL once, at construction, into its scheme, its path and a dictionary of unescaped
 * query values.
 */
using UnityEngine;
using System.Collections.Generic;
using Newtonsoft.Json;

public struct UniWebViewMessage
{
	public string RawUrl { get; private set;}

	public string Scheme { get; private set;}

	public string Path { get; private set;}

	public Dictionary<string, string> QueryParams { get; private set;}

	public UniWebViewMessage(string rawUrl) : this()
	{
		RawUrl = rawUrl;

		string[] separators = new string[]
		{
			"://"
		};

		string[] urlPieces = rawUrl.Split(separators, System.StringSplitOptions.None);

		if ( urlPieces.Length >= 2 )
		{
			Scheme = urlPieces [0];
			var tmp = string.Empty;
			for (int i = 1; i < urlPieces.Length; i++) {
				tmp += urlPieces [i];
			}

			string[] messagePieces = tmp.Split (new char[1]{ "?" [0] });

			Path = messagePieces[0];

			QueryParams = new Dictionary<string, string>();
			if (messagePieces.Length > 1)
			{
				// Any text after a second "?" is dropped.
				var argPieces = messagePieces[1].Split(new char[1]{"&"[0]});
				foreach (var argItem in argPieces)
				{
					var kvPair = argItem.Split(new char[1]{"="[0]});
					if(kvPair.Length>1)
					{
						// Items without "=" are skipped, a repeated key keeps its last value, and
						// only the value is unescaped.
						QueryParams[kvPair[0]] = WWW.UnEscapeURL(kvPair[1]);
					}
				}
			}
		}
		else
		{
			// Scheme, Path and QueryParams stay null in this case.
			Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: "+rawUrl);
		}
	}

}
