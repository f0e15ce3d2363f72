/*
 * Declares a sidebar that takes a content GameObject paired with a tab, and exposes its contents
 * and tabs controllers.
 */
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Client;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    public interface IJPSidebarController {
        void AddSidebarContent(GameObject sidebarContent, JPSidebarTab sidebarTab);
        JPSidebarContentsController Contents { get; }
        JPSidebarTabController Tabs { get; }
    }
}
