// Stand-in for the JSON node library the config reader uses; it hands the parsing on to
// Newtonsoft.Json.
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// Wraps one parsed token. Indexing an object by a missing key gives a node whose IsNull is true,
/// because JObject's indexer returns null for it.
/// </summary>
public class JsonNode
{
    private readonly JToken token;

    private JsonNode(JToken token)
    {
        this.token = token;
    }

    /// <summary>
    /// maxDepth of 0 or less sets no limit.
    /// </summary>
    public static JsonNode Parse(string json, int maxDepth, bool ignoreComments, bool keepLineInfo)
    {
        using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
        {
            reader.MaxDepth = maxDepth > 0 ? maxDepth : (int?)null;
            JsonLoadSettings settings = new JsonLoadSettings
            {
                CommentHandling = ignoreComments ? CommentHandling.Ignore : CommentHandling.Load,
                LineInfoHandling = keepLineInfo ? LineInfoHandling.Load : LineInfoHandling.Ignore
            };
            return new JsonNode(JToken.ReadFrom(reader, settings));
        }
    }

    public bool IsNull
    {
        get { return token == null || token.Type == JTokenType.Null; }
    }

    public bool Has(string key)
    {
        return token is JObject obj && obj.ContainsKey(key);
    }

    public JsonNode this[string key]
    {
        get { return new JsonNode(token[key]); }
    }

    public override string ToString()
    {
        return token.ToString(Formatting.None);
    }
}
