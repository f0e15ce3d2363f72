/*
 * Record of store product identifiers read from JSON under the keys android, amazon and ios. With
 * opt-in serialization only those three are read or written, and Json.NET fills them through their
 * private setters because they carry JsonProperty.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject(Id = "JPProductListModel", MemberSerialization = MemberSerialization.OptIn)]
    public class JPProductListModel : SGRecordKeyObject, ISGRecord
    {
        /// <summary>
        /// Not serialized. ToString iterates it when it is assigned.
        /// </summary>
        [JsonIgnore]
        public string[] Products { get; private set; }

        [JsonProperty("android")]
        public string[] Android { get; private set; }

        [JsonProperty("amazon")]
        public string[] Amazon { get; private set; }

        [JsonProperty("ios")]
        public string[] iOS { get; private set; }

        public override string ToString()
        {
            string test = string.Empty;

            // A null Products prints as "Product List: ".
            foreach(string p in Products ?? new string[0])
            {
                test += p + ", ";
            }

            // Remove the last ", " added.
            if (test.Length >= 2)
            {
                // Example: ["a", "b"] builds "a, b, ", trimmed to "a, b".
                test = test.Substring(0, test.Length - 2);
            }

            return string.Format("Product List: {0}", test);
        }
    }
}
