using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace TordeZo
{
    /// <summary>
    /// Parses JSON text into Data: objects become Data, arrays List&lt;IData&gt; from
    /// ListPool&lt;IData&gt;, scalars their text, and a scalar in an array a Data with the key
    /// "Value". Empty strings are left out. The game sets asyncParser to parse off the main thread
    /// in a coroutine; until then the text is parsed at once.
    /// </summary>
    public static class JSON
    {
        public static Func<string, Action<Data>, IEnumerator> asyncParser;

        /// <summary>
        /// Malformed text gives an empty Data, and text that is not an object null.
        /// </summary>
        public static void Parse(string json, Action<Data> callback)
        {
            if (asyncParser != null)
            {
                CoroutineProvider.Instance.StartCoroutine(asyncParser(json, callback));
                return;
            }
            Data data;
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                {
                    data = ToValue(document.RootElement) as Data;
                }
            }
            catch (JsonException)
            {
                data = new Data();
            }
            callback(data);
        }

        private static object ToValue(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    Data data = new Data();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        object value = ToValue(property.Value);
                        if (value != null) data.Set(property.Name, value);
                    }
                    return data;
                case JsonValueKind.Array:
                    List<IData> list = Singleton<ListPool<IData>>.Instance.Create();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        object value = ToValue(item);
                        if (value == null) continue;
                        if (value is string)
                        {
                            Data scalar = new Data();
                            scalar.Set("Value", value);
                            value = scalar;
                        }
                        list.Add(value as IData);
                    }
                    return list;
                case JsonValueKind.String:
                    string text = element.GetString();
                    return text.Length == 0 ? null : text;
                default:
                    return element.GetRawText();
            }
        }
    }
}
