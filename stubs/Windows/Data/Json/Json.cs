// Stand-in for the Windows Runtime types Windows.Data.Json.IJsonValue, JsonValue, JsonObject and JsonArray (not on
// Mono): the members the callers use, handed on to Newtonsoft.Json. As in WinRT, Get* throw on a missing key or a
// value of another type, and TryParse returns false on text that is not JSON.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Windows.Data.Json
{
    public interface IJsonValue
    {
        double GetNumber();
        JsonObject GetObject();
    }

    public sealed class JsonValue : IJsonValue
    {
        readonly JToken _token;

        internal JsonValue(JToken token) { _token = token; }

        public static bool TryParse(string input, out JsonValue result)
        {
            result = null;
            try
            {
                using (JsonTextReader reader = new JsonTextReader(new StringReader(input)) { DateParseHandling = DateParseHandling.None })
                {
                    JToken token = JToken.ReadFrom(reader);
                    if (!reader.Read())
                    {
                        result = new JsonValue(token);
                    }
                }
            }
            catch (JsonException)
            {
            }
            return result != null;
        }

        public double GetNumber() => JsonTokens.Number(_token);
        public JsonObject GetObject() => JsonTokens.Object(_token);
    }

    public sealed class JsonObject : IJsonValue
    {
        readonly JObject _object;

        internal JsonObject(JObject obj) { _object = obj; }

        public bool ContainsKey(string key) => _object.ContainsKey(key);
        public JsonArray GetNamedArray(string name) => JsonTokens.Array(Named(name));
        public JsonObject GetNamedObject(string name) => JsonTokens.Object(Named(name));
        public string GetNamedString(string name) => JsonTokens.String(Named(name));
        public double GetNumber() => JsonTokens.Number(_object);
        public JsonObject GetObject() => this;

        JToken Named(string name) => _object.TryGetValue(name, out JToken token) ? token : throw new KeyNotFoundException(name);
    }

    public sealed class JsonArray : IJsonValue
    {
        readonly JArray _array;

        internal JsonArray(JArray array) { _array = array; }

        public int Count => _array.Count;
        public IJsonValue this[int index] => JsonTokens.Wrap(_array[index]);
        public double GetNumber() => JsonTokens.Number(_array);
        public JsonObject GetObject() => JsonTokens.Object(_array);
    }

    static class JsonTokens
    {
        internal static IJsonValue Wrap(JToken token) => token is JObject obj ? new JsonObject(obj) : token is JArray array ? new JsonArray(array) : (IJsonValue)new JsonValue(token);
        internal static double Number(JToken token) => token.Type == JTokenType.Integer || token.Type == JTokenType.Float ? (double)token : throw WrongType(token);
        internal static string String(JToken token) => token.Type == JTokenType.String ? (string)token : throw WrongType(token);
        internal static JsonObject Object(JToken token) => token is JObject obj ? new JsonObject(obj) : throw WrongType(token);
        internal static JsonArray Array(JToken token) => token is JArray array ? new JsonArray(array) : throw WrongType(token);
        static Exception WrongType(JToken token) => new InvalidOperationException("JSON value is " + token.Type);
    }
}
