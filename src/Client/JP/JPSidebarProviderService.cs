using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// A service that puts content (a panel and its tab) into the in-slot sidebar.
    /// </summary>
    public abstract class JPSidebarProviderService : JPMonoBehaviourService, IJPSidebarContentProvider
    {
        /// <summary>
        /// Adds this provider's content to sidebar, then calls finished.
        /// </summary>
        public abstract void SidebarContent(IJPSidebarController sidebar, JPSidebarContentAdded finished);

        /// <summary>
        /// Removes this provider's content from sidebar.
        /// </summary>
        public abstract void UnloadSidebarContent(IJPSidebarController sidebar, UnityAction<bool> complete);
    }
}
