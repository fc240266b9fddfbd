using System;
using System.Collections.Generic;
using System.Text.Json;

namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    /// <summary>
    /// Turns the report's property filters into one stored string and back. Each value keeps its
    /// type name beside it, so a loaded filter compares with the property it filters on as before.
    /// </summary>
    public static class ReportQueryParametersSerializer
    {
        private sealed class StoredValue
        {
            public string Type { get; set; }
            public string Value { get; set; }
        }

        public static string SerializeDictionary(Dictionary<string, object> dictionary)
        {
            var stored = new Dictionary<string, StoredValue>();
            foreach (var pair in dictionary)
            {
                stored[pair.Key] = pair.Value is null
                    ? new StoredValue()
                    : new StoredValue
                    {
                        Type = pair.Value.GetType().AssemblyQualifiedName,
                        Value = JsonSerializer.Serialize(pair.Value, pair.Value.GetType())
                    };
            }

            return JsonSerializer.Serialize(stored);
        }

        public static Dictionary<string, object> DeserializeDictionary(string serializedDictionary)
        {
            var dictionary = new Dictionary<string, object>();
            var stored = JsonSerializer.Deserialize<Dictionary<string, StoredValue>>(serializedDictionary);
            if (stored is null)
            {
                return dictionary;
            }

            foreach (var pair in stored)
            {
                var type = pair.Value?.Type is null ? null : Type.GetType(pair.Value.Type);
                dictionary[pair.Key] = type is null ? null : JsonSerializer.Deserialize(pair.Value.Value, type);
            }

            return dictionary;
        }
    }
}
