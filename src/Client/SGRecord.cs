using System;
using System.Collections;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    /// <summary>
    /// A record filled from server JSON. Records are updated in place (Populate), so the
    /// listeners attached to a record and to its members survive every update and reset. A record
    /// read from JSON keeps that JSON (Json), so a newer reply can be written into the record held.
    /// </summary>
    [JsonConverter(typeof(SGRecord.Converter))]
    public class SGRecord : ISGRecord
    {
        public SGRecord() {
            OnUpdated = new UnityEvent();
        }

        [JsonIgnore]
        public UnityEvent OnUpdated { get; private set; }

        /// <summary>
        /// The JSON this record was last read from, or null.
        /// </summary>
        [JsonIgnore]
        public JToken Json { get; private set; }

        /// <summary>
        /// Puts every JSON member back to the value a new instance has, then invokes OnUpdated.
        /// </summary>
        public virtual void ResetToDefaults() {
            ResetInPlace(this);
            OnUpdated.Invoke();
        }

        #region In-place updates

        /// <summary>
        /// Reads a record into the existing instance when there is one, and keeps the JSON.
        /// </summary>
        private class Converter : JsonConverter
        {
            public override bool CanWrite { get { return false; } }

            public override bool CanConvert(Type objectType) {
                return typeof(SGRecord).IsAssignableFrom(objectType);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
                if (reader.TokenType == JsonToken.Null)
                    return null;
                JObject json = JObject.Load(reader);
                var record = (SGRecord)(existingValue ?? Activator.CreateInstance(objectType, true));
                using (JsonReader jsonReader = json.CreateReader())
                    serializer.Populate(jsonReader, record);
                record.Json = json;
                return record;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Reuses nested objects and replaces collections, so lists are never appended to.
        /// </summary>
        private class InPlaceResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                if (property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                    property.ObjectCreationHandling = ObjectCreationHandling.Replace;
                return property;
            }
        }

        private static JsonSerializer s_serializer;
        public static JsonSerializer InPlaceSerializer {
            get {
                if (s_serializer == null)
                    s_serializer = JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new InPlaceResolver() });
                return s_serializer;
            }
        }

        /// <summary>
        /// Writes the members present in json into target.
        /// </summary>
        public static void PopulateInPlace(JToken json, object target) {
            using (JsonReader reader = json.CreateReader())
                InPlaceSerializer.Populate(reader, target);
        }

        /// <summary>
        /// Gives target the JSON member values of a new instance of its type.
        /// </summary>
        public static void ResetInPlace(object target) {
            object fresh = Activator.CreateInstance(target.GetType(), true);
            PopulateInPlace(JToken.FromObject(fresh, InPlaceSerializer), target);
        }

        #endregion
    }
}
