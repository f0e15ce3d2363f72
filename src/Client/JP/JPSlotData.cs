/*
 * Slot entry read from the server's games list, with a lock flag that raises change events.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
	public class JPSlotData {
		public JPSlotData() {
			IsSlotLocked = new SGBoolPropertyChangedEvent();
		}

		/// <summary>
		/// Builds a locked entry for an id that has no server data. For example, id 7 gives the
		/// internal name "Comming Soon Slot: 7", and Name stays null.
		/// </summary>
		public JPSlotData(int id) {
			InternalName = "Comming Soon Slot: " + id;
			Id = id;
			IsSlotLocked = new SGBoolPropertyChangedEvent();
			IsSlotLocked.Value = true;
		}

		[JsonProperty("id")]
		public int Id { get; private set; }
		[JsonProperty("name")]
		public string Name { get; private set; }
		[JsonProperty("internal_name")]
		public string InternalName { get; private set; }
		[JsonProperty("loader_asset")]
		public string SlotLoadingAssetName { get; private set; }
		[JsonProperty("slot_bar_asset")]
		public string SlotUIAssetName { get; private set; }
		[JsonProperty("locked")]
		public SGBoolPropertyChangedEvent IsSlotLocked { get; set; }
	}
}
