using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// The stores of the server's "shops" reply, by type. Once they load, their product ids go to
	/// the purchase service; ShowStore queues the store's view as a popup.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class JPStoreService : JPService, IJPStoreService
	{
		/// <summary>
		/// The view of a store whose theme names no bundle.
		/// </summary>
		[JsonProperty("storeAssetName")]
		public string StoreAssetName = "StorePopup";

		public Dictionary<JPStoreTypes, JPStoreModel> Stores { get; private set; }

		public override void Initialize(ISGClient provider)
		{
			base.Initialize(provider);
			Stores = new Dictionary<JPStoreTypes, JPStoreModel>();
		}

		public override void StartService()
		{
			base.StartService();
			(Client as IJPClient).Records.StoreData.OnChanged.AddListener(HandleStoreDataChanged);
		}

		private void HandleStoreDataChanged(JPStoreModelData data)
		{
			Stores.Clear();
			if (data == null)
				return;
			Stores[JPStoreTypes.BuyCoins] = data.BuyCoinsStore;
			string[] products = Stores.Values.SelectMany(s => s.Items).Select(i => i.ProductID).ToArray();
			if (products.Length > 0)
				(Client as IJPClient).PurchaseService.InitializeProducts(products);
		}

		public void ShowStore(JPStoreTypes store)
		{
			(Client as IJPClient).PopupManager.AddPopup(new JPStorePopupRequest(GetStoreAssetName(store), store));
		}

		public JPStoreModel GetStore(JPStoreTypes store)
		{
			JPStoreModel model;
			return Stores.TryGetValue(store, out model) ? model : null;
		}

		public JPStoreItemModel GetItemBySKU(string id)
		{
			return Stores.Values.SelectMany(s => s.Items).FirstOrDefault(i => i.ProductID == id);
		}

		public JPStoreItemModel GetItemByID(int id)
		{
			return Stores.Values.SelectMany(s => s.Items).FirstOrDefault(i => i.ID == id);
		}

		public JPStoreItemModel GetItemByIndex(JPStoreTypes storeType, int index)
		{
			JPStoreModel store = GetStore(storeType);
			return store == null || index < 0 || index >= store.Items.Count ? null : store.Items[index];
		}

		public bool VerifyItem(string sku)
		{
			return GetItemBySKU(sku) != null;
		}

		public string GetStoreAssetName(JPStoreTypes type)
		{
			JPStoreModel store = GetStore(type);
			return store != null && !string.IsNullOrEmpty(store.Theme.Bundle) ? store.Theme.Bundle : StoreAssetName;
		}
	}

	/// <summary>
	/// Queues a store's view and tells it which store it shows.
	/// </summary>
	public class JPStorePopupRequest : JPPopupRequest
	{
		public JPStorePopupRequest(string popupName, JPStoreTypes storeType) : base(popupName, PopupPriority.Standard, JPPopupType.Store)
		{
			StoreType = storeType;
		}

		public JPStoreTypes StoreType { get; private set; }

		protected override void LoadComplete(RectTransform asset)
		{
			asset.GetComponent<JPStoreController>().StoreType = StoreType;
			base.LoadComplete(asset);
		}
	}
}
