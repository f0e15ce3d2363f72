/*
 * Serves the store catalog: stores keyed by JPStoreTypes, and item lookup by SKU string, by
 * integer id, or by index within one store. It also verifies SKUs and gives the asset name for a
 * store type. Stores has only a getter, but the dictionary it returns can still be changed by
 * whoever holds it.
 */
using System;
using System.Collections.Generic;

using RENNOTIA;
using RENNOTIA.Foundation;

namespace RENNOTIA.Client.JP
{
	public interface IJPStoreService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{

		Dictionary<JPStoreTypes, JPStoreModel> Stores {
			get;
		}

		void ShowStore(JPStoreTypes store);

		JPStoreModel GetStore(JPStoreTypes store);

		JPStoreItemModel GetItemBySKU(string id);

		JPStoreItemModel GetItemByID(int id);

		JPStoreItemModel GetItemByIndex(JPStoreTypes storeType, int index);

		bool VerifyItem(string sku);

		string GetStoreAssetName(JPStoreTypes type);
	}
}
