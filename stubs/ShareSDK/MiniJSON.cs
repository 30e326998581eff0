// Stand-in for MiniJSON, the JSON encoder that ships with ShareSDK: hands on to System.Text.Json,
// with a table's keys in order so output repeats.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;

public class MiniJSON
{
    private static readonly JsonSerializerOptions options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static string jsonEncode(object json)
    {
        if (json is IDictionary table)
        {
            json = new SortedDictionary<string, object>(table.Keys.Cast<object>().ToDictionary(k => k.ToString(), k => table[k]));
        }
        return JsonSerializer.Serialize(json, options);
    }
}
