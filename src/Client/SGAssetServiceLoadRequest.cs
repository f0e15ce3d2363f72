/*
 * Describes one request to the asset service: a list of items, each naming an asset, whether to
 * load it, how many instances to make, whether to release it afterwards, and a callback for each
 * instance. Items come from a serialized list set in the inspector and from a second list filled
 * by code. The service reads them all through one sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RENNOTIA.Client
{
    public class SGAssetServiceLoadRequest : SGAsyncRequest, ISGAssetServiceLoadRequest
    {
        /// <summary>
        /// Serialized items, set in the inspector; this list may be null.
        /// </summary>
        [SerializeField]
        protected List<Item> m_items;

        private List<ISGAssetServiceLoadRequestItem> m_addedItems = new List<ISGAssetServiceLoadRequestItem>();

        public SGAssetServiceLoadRequest() : base()
        {
        }

        public virtual IEnumerable<ISGAssetServiceLoadRequestItem> Items
        {
            // A lazy iterator: each enumeration reads both lists as they are at that moment,
            // inspector items first. The service enumerates several times, so items added mid-run
            // appear in later passes.
            get
            {
                if (m_items != null)
                    foreach (var item in m_items)
                        yield return item;

                foreach (var item in this.AddedItems)
                    yield return item;
            }
        }

        private List<ISGAssetServiceLoadRequestItem> AddedItems
        {
            get { return m_addedItems; }
            set { m_addedItems = value; }
        }

        /// <summary>
        /// Added items sit beside the serialized ones and never replace them.
        /// </summary>
        public void Add(ISGAssetServiceLoadRequestItem item)
        {
            this.AddedItems.Add(item);
        }

        public void AddRange(ISGAssetServiceLoadRequestItem[] items)
        {
            this.AddedItems.AddRange(items);
        }

        [Serializable]
        public class Item : ISGAssetServiceLoadRequestItem
        {
            /// <summary>
            /// UnityEvent with two type arguments is abstract, so this concrete subclass is needed
            /// to create the event.
            /// </summary>
            private class OnIstantiatedEvent : UnityEvent<GameObject, int> { }

            [SerializeField]
            private string m_name;

            [SerializeField]
            private bool m_load;

            [SerializeField]
            private int m_instantiateCount;

            [SerializeField]
            private bool m_autoRelease;

            [SerializeField]
            private UnityEvent<GameObject, int> m_onInstantiated;

            /// <summary>
            /// Defaults: load the asset, make one instance, release it afterwards; the name stays
            /// null until set.
            /// </summary>
            protected Item() : base()
            {
                this.OnInstantiated = new OnIstantiatedEvent();
                this.AssetName = null;
                this.Load = true;
                this.InstantiateCount = 1;
                this.Unload = true;
            }

            /// <summary>
            /// autoRelease is stored as Unload, which marks the asset for release once the request
            /// has made its instances.
            /// </summary>
            public Item(string assetName, bool load, int instantiateCount, bool autoRelease, UnityAction<GameObject, int> callback = null) : this()
            {
                this.AssetName = assetName;
                this.Load = load;
                this.InstantiateCount = instantiateCount;
                this.Unload = autoRelease;
                // With no callback, instances are still made but not handed out.
                if (callback != null)
                    this.OnInstantiated.AddListener(callback);
            }

            public string AssetName
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public bool Load
            {
                get { return m_load; }
                set { m_load = value; }
            }

            public int InstantiateCount
            {
                get { return m_instantiateCount; }
                set { m_instantiateCount = value; }
            }

            public bool Unload
            {
                get { return m_autoRelease; }
                set { m_autoRelease = value; }
            }

            public UnityEvent<GameObject, int> OnInstantiated
            {
                get { return m_onInstantiated; }
                protected set { m_onInstantiated = value; }
            }
        }
    }
}
