using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// One thing the store sells: a product of the platform store that gives Credits for Cost
    /// dollars.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JPStoreItemModel
    {
        [JsonProperty("id")]
        public int ID { get; private set; }

        [JsonProperty("product_id")]
        public string ProductID { get; private set; }

        [JsonProperty("cost")]
        public double Cost { get; private set; }

        [JsonProperty("credits")]
        public long Credits { get; private set; }
    }

    /// <summary>
    /// The look of a store: the asset bundle its view comes from.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JPStoreThemeModel
    {
        [JsonProperty("bundle")]
        public string Bundle { get; private set; }
    }

    /// <summary>
    /// One store (buy coins, hot offer ...) with its items.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JPStoreModel
    {
        public JPStoreModel()
        {
            Items = new List<JPStoreItemModel>();
            Theme = new JPStoreThemeModel();
        }

        [JsonProperty("id")]
        public int StoreID { get; private set; }

        [JsonProperty("type")]
        public JPStoreTypes StoreType { get; private set; }

        [JsonProperty("theme")]
        public JPStoreThemeModel Theme { get; private set; }

        [JsonProperty("items")]
        public List<JPStoreItemModel> Items { get; private set; }
    }

    /// <summary>
    /// The stores of the server reply ("shops").
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class JPStoreModelData : SGRecord
    {
        public JPStoreModelData()
        {
            BuyCoinsStore = new JPStoreModel();
        }

        [JsonProperty("buy_coins")]
        public JPStoreModel BuyCoinsStore { get; private set; }
    }
}
