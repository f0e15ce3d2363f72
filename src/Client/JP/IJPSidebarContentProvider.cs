/*
 * Lets an object add its content to a sidebar and later remove it. Adding signals completion
 * through the argument-less JPSidebarContentAdded delegate, while unloading reports a bool.
 */
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Client;
using UnityEngine.Events;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    public delegate void JPSidebarContentAdded();

    public interface IJPSidebarContentProvider {
        void SidebarContent(IJPSidebarController sidebar, JPSidebarContentAdded finished);
        void UnloadSidebarContent(IJPSidebarController sidebar, UnityAction<bool> complete);
    }
}
