using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// An asset load request built in code: broadcast it and the asset service loads, creates
    /// and releases the assets added with AddAsset.
    /// </summary>
    public class JPAssetServiceLoadRequest : SGAssetServiceLoadRequest
    {
        /// <summary>
        /// Also made with new (not only ScriptableObject.CreateInstance): the events are then
        /// created here, since OnEnable does not run for it.
        /// </summary>
        public JPAssetServiceLoadRequest()
        {
            if (OnStarted == null)
                OnEnable();
        }

        /// <summary>
        /// Adds an item: load it (load), create count instances, each passed to callback with its
        /// index, and release it (unload).
        /// </summary>
        public void AddAsset(string assetName, bool load, bool unload, int count = 0, UnityAction<GameObject, int> callback = null)
        {
            Add(new Item(assetName, load, count, unload, callback));
        }
    }
}
