using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    /// <summary>
    /// An object the server sends under a key: the JSON object id of its class
    /// ([JsonObject("daily_bonus")]).
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class SGKeyObject
    {
        private static Dictionary<string, Type> s_types;

        /// <summary>
        /// The concrete SGKeyObject class whose JSON object id is key, or null.
        /// </summary>
        public static Type TypeForKey(string key) {
            if (s_types == null) {
                var types = new Dictionary<string, Type>();
                Type[] all;
                try {
                    all = typeof(SGKeyObject).Assembly.GetTypes();
                } catch (ReflectionTypeLoadException e) {
                    all = e.Types;
                }
                foreach (Type type in all)
                    if (type != null && !type.IsAbstract && typeof(SGKeyObject).IsAssignableFrom(type)) {
                        var attribute = (JsonObjectAttribute)Attribute.GetCustomAttribute(type, typeof(JsonObjectAttribute), false);
                        if (attribute != null && attribute.Id != null && !types.ContainsKey(attribute.Id))
                            types.Add(attribute.Id, type);
                    }
                s_types = types;
            }
            Type found;
            return s_types.TryGetValue(key, out found) ? found : null;
        }
    }

    /// <summary>
    /// A keyed object that is also a record.
    /// </summary>
    public abstract class SGRecordKeyObject : SGKeyObject, ISGRecord
    {
        protected SGRecordKeyObject() {
            OnUpdated = new UnityEvent();
        }

        public UnityEvent OnUpdated { get; private set; }

        public virtual void ResetToDefaults() {
            SGRecord.ResetInPlace(this);
            OnUpdated.Invoke();
        }
    }

    /// <summary>
    /// The keyed objects of one server reply ("features" or "config"). Each value is read into the
    /// class whose JSON object id equals its key; a key with no such class becomes a plain
    /// SGConfig (its "enabled" flag). Json keeps the raw value of every key.
    /// </summary>
    [JsonConverter(typeof(SGKeyObjects.Converter))]
    public class SGKeyObjects : Dictionary<string, SGKeyObject>
    {
        public SGKeyObjects() {
            Json = new Dictionary<string, JToken>();
        }

        public Dictionary<string, JToken> Json { get; private set; }

        private class Converter : JsonConverter
        {
            public override bool CanConvert(Type objectType) {
                return objectType == typeof(SGKeyObjects);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
                if (reader.TokenType == JsonToken.Null)
                    return null;
                var objects = new SGKeyObjects();
                foreach (JProperty property in JObject.Load(reader).Properties()) {
                    objects.Json[property.Name] = property.Value;
                    if (property.Value.Type != JTokenType.Object)
                        continue;
                    try {
                        objects[property.Name] = (SGKeyObject)property.Value.ToObject(SGKeyObject.TypeForKey(property.Name) ?? typeof(SGConfig), serializer);
                    } catch (Exception) {
                        // Kept as raw JSON only; a holder of that key is populated from it.
                    }
                }
                return objects;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
                writer.WriteStartObject();
                foreach (var pair in (SGKeyObjects)value) {
                    writer.WritePropertyName(pair.Key);
                    serializer.Serialize(writer, pair.Value);
                }
                writer.WriteEndObject();
            }
        }
    }
}
