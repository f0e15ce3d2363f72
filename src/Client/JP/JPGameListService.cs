/*
 * Keeps a client-side copy of the slot game list keyed by slot Id. Each change to the server slot
 * record rebuilds the whole dictionary and broadcasts it in a JPGameListUpdated event. Initialize
 * must run before StartService, because the dictionary is created there.
 */
using RENNOTIA;
using System.Collections.Generic;
using RENNOTIA.Client;
using UnityEngine;
using UnityEngine.Events;
using Newtonsoft.Json;
using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;
using JsonConverterAttribute = Newtonsoft.Json.JsonConverterAttribute;
using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;
using JsonConstructorAttribute = Newtonsoft.Json.JsonConstructorAttribute;
using JsonConverter = Newtonsoft.Json.JsonConverter;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;
using JsonWriter = Newtonsoft.Json.JsonWriter;
using JsonTextWriter = Newtonsoft.Json.JsonTextWriter;
using JsonReader = Newtonsoft.Json.JsonReader;
using JsonToken = Newtonsoft.Json.JsonToken;
using JsonTextReader = Newtonsoft.Json.JsonTextReader;

namespace RENNOTIA.Client.JP
{
	public class JPGameListService : JPService, IJPGameListService
	{

		public Dictionary<int, JPSlotData> gameListClient { get; set; }

		public JPGameListService()
		{

		}

		public override void Initialize(ISGClient provider)
		{
			base.Initialize(provider);
			this.gameListClient = new Dictionary<int, JPSlotData>();
		}

		/// <summary>
		/// Subscribes to the server slot list so every change rebuilds the client copy.
		/// </summary>
		public override void StartService()
		{
			(this.Client as IJPClient).Records.SlotsServer.OnChanged.AddListener(OnGameListChanged);
		}

		private void OnGameListChanged(JPSlotData[] slots)
		{
			// The dictionary is cleared rather than replaced, so holders of the instance see the
			// new contents.
			this.gameListClient.Clear();

			foreach (var slot in slots)
			{
				// The JSON round trip creates separate JPSlotData objects, so edits to the client
				// list do not touch the record's objects.
				var data = JsonConvert.SerializeObject(slot);
				var slotData = JsonConvert.DeserializeObject<JPSlotData>(data);
				// Dictionary.Add throws on a duplicate Id, so two slots sharing an Id abort the
				// rebuild before the broadcast.
				this.gameListClient.Add(slotData.Id, slotData);                
			}

			JPGameListUpdated updateData = new JPGameListUpdated(this.gameListClient);
			Broadcast(updateData);
		}
	}
}
