// Stand-in for the MiniJSON class that src/GarvaRel/MiniJsonExtensions.cs calls. Parsing and
// writing are handed on to Newtonsoft.Json; decoded values come back as Hashtable, ArrayList,
// string, double, bool or null.
using System;
using System.Collections;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarvaRel
{
    public static class MiniJSON
    {
        public static string jsonEncode(object json) => JsonConvert.SerializeObject(json);

        /// <summary>
        /// Returns null for text that is not JSON.
        /// </summary>
        public static object jsonDecode(string json)
        {
            try
            {
                return ToPlain(JsonConvert.DeserializeObject<JToken>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }));
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static object ToPlain(JToken token)
        {
            if (token is JObject obj)
            {
                var table = new Hashtable();
                foreach (JProperty property in obj.Properties()) table[property.Name] = ToPlain(property.Value);
                return table;
            }
            if (token is JArray array) return new ArrayList(array.Select(ToPlain).ToList());
            object value = (token as JValue)?.Value;
            return value is IConvertible && token.Type is JTokenType.Integer or JTokenType.Float ? Convert.ToDouble(value) : value;
        }
    }
}
