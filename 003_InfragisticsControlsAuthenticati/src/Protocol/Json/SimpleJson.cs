using System.Collections.Generic;
using System.Text.Json;

namespace Infragistics.Controls.Authentication.Protocol.Json
{
    /// <summary>
    /// Reads the providers' JSON replies.
    /// </summary>
    public static class SimpleJson
    {
        /// <summary>
        /// Reads a JSON object into a <see cref="Dictionary{TKey,TValue}"/> of string keys: strings, numbers (long or
        /// double), booleans and nulls as values; a nested object or array as its JSON text.
        /// </summary>
        public static T DeserializeObject<T>(string json)
        {
            using (var document = JsonDocument.Parse(json))
            {
                var values = new Dictionary<string, object>();
                foreach (var property in document.RootElement.EnumerateObject())
                {
                    values[property.Name] = GetValue(property.Value);
                }
                return (T)(object)values;
            }
        }

        private static object GetValue(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    long number;
                    return element.TryGetInt64(out number) ? (object)number : element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                case JsonValueKind.Null:
                    return null;
                default:
                    return element.GetRawText();
            }
        }
    }
}
