/*
 * Wraps Json.NET's static JsonConvert calls so that serializing, deserializing and populating all
 * go through one settings instance held by this service.
 */
using System;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Json.NET with its default settings.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class SGJsonSerializationService : SGService, ISGSerializationService
	{
		private readonly JsonSerializerSettings settings = new JsonSerializerSettings();

		/// <summary>
		/// Returns that shared instance itself, so any change made through it applies to every
		/// later call.
		/// </summary>
		public JsonSerializerSettings SerializationSettings {
			get { return settings; }
		}

		public string Serialize(object obj) {
			return JsonConvert.SerializeObject(obj, settings);
		}

		public T Deserialize<T>(string obj) {
			return JsonConvert.DeserializeObject<T>(obj, settings);
		}

		public object Deserialize(string obj, Type type) {
			return JsonConvert.DeserializeObject(obj, type, settings);
		}

		/// <summary>
		/// Takes the target first and the JSON second, the reverse of JsonConvert.PopulateObject.
		/// </summary>
		public void Popuplate(object instance, string json) {
			JsonConvert.PopulateObject(json, instance, settings);
		}
	}
}
