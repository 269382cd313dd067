// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Kingdee.BOS.JSON
{
    /// <summary>
    /// The platform's JSON object: named values, in the order they were added, written as real JSON.
    /// </summary>
    public class JSONObject
    {
        private static readonly JsonSerializerOptions writeOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        private readonly JsonObject values = new JsonObject();

        public void Add(string key, object value)
        {
            JSONObject inner = value as JSONObject;
            values.Add(key, inner != null ? inner.values.DeepClone() : JsonSerializer.SerializeToNode(value));
        }

        public string ToJSONString()
        {
            return values.ToJsonString(writeOptions);
        }
    }
}
