using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Services;
using RENNOTIA.Client;
using RENNOTIA.Client.Engine;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    public interface IJPSidebarController {
        /// <summary>
        /// The content object is paired with a JPSidebarTab.
        /// </summary>
        void AddSidebarContent(GameObject sidebarContent, JPSidebarTab sidebarTab);
        JPSidebarContentsController Contents { get; }
        JPSidebarTabController Tabs { get; }
    }
}
