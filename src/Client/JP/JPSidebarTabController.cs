/*
 * Manages the sidebar's tabs. JPSidebarTab is the base for clickable tabs, each linked back
 * through Container to the controller holding it. JPSidebarTabController parents tabs under
 * itself, shows or hides all of them, and forwards a selection to the sidebar controller by the
 * tab's index in its list.
 */
namespace RENNOTIA.Client.JP
{
    using System.Collections.Generic;
    using UnityEngine;

    public abstract class JPSidebarTab : JPMonoBehaviour
    {
        protected JPSidebarTab() { }

        public abstract void SidebarTabClick();

        public JPSidebarTabController Container { get; set; }
    }

    public class JPSidebarTabController : JPMonoBehaviour
    {
        [SerializeField]
        private JPSidebarController sidebarController;
        [SerializeField]
        private List<JPSidebarTab> tabs;

        public JPSidebarTabController()
        {

        }

        /// <summary>
        /// Container is set so the tab can reach this controller. The Tabs list must exist before
        /// this is called, or Add throws.
        /// </summary>
        public void AddTab(JPSidebarTab tab)
        {
            tab.Container = this;
            this.Tabs.Add(tab);
            tab.gameObject.transform.SetParent(base.gameObject.transform, false);
        }

        /// <summary>
        /// Compares by reference. A tab that is not in the list does nothing, and a tab listed more
        /// than once calls the sidebar once for each match.
        /// </summary>
        public void SelectTab(JPSidebarTab tab)
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i] == tab)
                {
                    this.SidebarController.SelectTab(i);
                }
            }
        }

        /// <summary>
        /// Deactivates every tab's GameObject; ShowTabs below turns them all back on.
        /// </summary>
        public void HideTabs()
        {
            foreach (JPSidebarTab sidebarTab in this.Tabs)
            {
                sidebarTab.gameObject.SetActive(false);
            }
        }

        public void ShowTabs()
        {
            foreach (JPSidebarTab sidebarTab in this.Tabs)
            {
                sidebarTab.gameObject.SetActive(true);
            }
        }

        public virtual void Start()
        {
            // Keeps the tabs set in the inspector and those added earlier.
            this.Tabs = this.Tabs ?? new List<JPSidebarTab>();
        }

        public JPSidebarController SidebarController
        {
            get
            {
                return this.sidebarController;
            }
            set
            {
                this.sidebarController = value;
            }
        }

        public List<JPSidebarTab> Tabs
        {
            get
            {
                return this.tabs;
            }
            set
            {
                this.tabs = value;
            }
        }
    }
}
