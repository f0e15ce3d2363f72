using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    /// <summary>
    /// A value that tells its listeners when it changes. On the wire it is the bare value
    /// ("level": 5), read into the existing instance so its listeners stay attached.
    /// </summary>
    [JsonConverter(typeof(SGPropertyChangedEventConverter))]
    public class SGPropertyChangedEvent<T>
    {
        private class ChangedEvent : UnityEvent<T> { }

        private T m_value;

        public SGPropertyChangedEvent() {
            OnChanged = new ChangedEvent();
        }

        /// <summary>
        /// Setting a different value invokes OnChanged with it; setting an equal one does nothing.
        /// </summary>
        public T Value {
            get { return m_value; }
            set {
                if (EqualityComparer<T>.Default.Equals(m_value, value))
                    return;
                m_value = value;
                OnChanged.Invoke(value);
            }
        }

        public UnityEvent<T> OnChanged { get; private set; }

        public override string ToString() {
            return m_value == null ? string.Empty : m_value.ToString();
        }
    }

    public class SGBoolPropertyChangedEvent : SGPropertyChangedEvent<bool> { }

    public class SGIntPropertyChangedEvent : SGPropertyChangedEvent<int> { }

    public class SGLongPropertyChangedEvent : SGPropertyChangedEvent<long> { }

    /// <summary>
    /// Reads and writes an SGPropertyChangedEvent as its bare Value.
    /// </summary>
    public class SGPropertyChangedEventConverter : JsonConverter
    {
        private static Type ValueType(Type type) {
            for (; type != null; type = type.BaseType)
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(SGPropertyChangedEvent<>))
                    return type.GetGenericArguments()[0];
            return null;
        }

        public override bool CanConvert(Type objectType) {
            return ValueType(objectType) != null;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
            object target = existingValue ?? Activator.CreateInstance(objectType);
            object value = serializer.Deserialize(reader, ValueType(objectType));
            target.GetType().GetProperty("Value").SetValue(target, value);
            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
            serializer.Serialize(writer, value.GetType().GetProperty("Value").GetValue(value));
        }
    }
}
