/*
 * Decrypts a configuration response with a stored key, parses it as JSON and deserializes its
 * "game" entry into a Config. The Config is applied unless the current one has the same isDemo
 * flag. The result is then published on the message bus.
 */
using Newtonsoft.Json;

public partial class ConfigLoader
{
	public static void HandleGameConfigResponse(PackBinding response)
	{
		Config config = null;
		try
		{
			if (response.Context == PayContext.OK)
			{
				string json = TripleDesCodec.Decrypt(response.Label, IdsSetting.Instance.KeyConfig);
				JsonNode jsonData = JsonNode.Parse(json, -2, false, false);
				if (!jsonData.IsNull)
				{
					if (jsonData.Has("game"))
					{
						config = JsonConvert.DeserializeObject<Config>(jsonData["game"].ToString());
						// A matching isDemo flag returns early, so neither the apply step nor the
						// publish below runs.
						if (AppConfig.CurrentConfig != null && AppConfig.CurrentConfig.isDemo == config.isDemo)
						{
							UnityEngine.Debug.LogError("[Config] Now we have valid config");
							return;
						}
						AppConfig.ApplyConfigAndOpenCasino(config);
					}
					else
					{
						UnityEngine.Debug.LogError("[init] game not found");
					}
				}
				else
				{
					UnityEngine.Debug.LogError("[init] config is null");
				}
			}
			else
			{
				UnityEngine.Debug.LogError("[init] status " + response.Context);
			}
		}
		catch
		{
			UnityEngine.Debug.LogError("[init] config error parse");
		}
		// Config stays null on a non-OK status, null JSON, a missing "game" entry, or an exception
		// before deserialization.
		MessageBus.Publish(MessageBus.LoadMainConfigEvent, config);
	}
}
