// Stand-in for JsonFx (JsonFx.Json; not served by any registry here): hands the parsing on to
// Newtonsoft.Json, which fills public fields as JsonFx does.
using Newtonsoft.Json;

namespace JsonFx.Json
{
    public class JsonReader
    {
        public static T Deserialize<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }
    }
}
