using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A font asset. GameRenderer destroys the fonts added to it when it unloads unused assets,
    /// except those marked Persist.
    /// </summary>
    public class PhantomFontAsset : ScriptableObject
    {
        [SerializeField]
        private bool m_persist;
        public bool Persist
        {
            get { return m_persist; }
            set { m_persist = value; }
        }
    }
}
