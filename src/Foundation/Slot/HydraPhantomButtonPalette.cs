using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
    /// <summary>
    /// A group of buttons updated and drawn together. An inactive palette takes no clicks; each
    /// child can also be made active (enabled) or not on its own.
    /// </summary>
    public class HydraPhantomButtonPalette
    {
        private List<HydraPhantomButton> children = new List<HydraPhantomButton>();
        private bool bActive = true;
        private bool bVisible = true;

        /// <summary>
        /// With bSetEventIDToIndex the button's event id becomes its index in the palette.
        /// </summary>
        public void AddButton(HydraPhantomButton button, bool bSetEventIDToIndex)
        {
            if (bSetEventIDToIndex)
            {
                button.SetEventID(children.Count);
            }
            children.Add(button);
        }

        public int GetNumberOfChildren()
        {
            return children.Count;
        }

        public void SetChildButtonEventHandler(int index, HydraPhantomButton.HandleButtonEvent handler)
        {
            children[index].buttonEventHandler = handler;
        }

        public void SetChildActive(int index, bool bChildActive)
        {
            children[index].SetEnabled(bChildActive);
        }

        public void SetAllChildrenActive(bool bChildrenActive)
        {
            foreach (HydraPhantomButton child in children)
            {
                child.SetEnabled(bChildrenActive);
            }
        }

        public void SetActive(bool bNewActive)
        {
            bActive = bNewActive;
        }

        public bool GetActive()
        {
            return bActive;
        }

        public void SetVisible(bool bNewVisible)
        {
            bVisible = bNewVisible;
        }

        public void Update()
        {
            if (bActive)
            {
                foreach (HydraPhantomButton child in children.ToArray())
                {
                    child.Update();
                }
            }
        }

        public void Draw(RenderTransform transform = null)
        {
            if (bVisible)
            {
                foreach (HydraPhantomButton child in children)
                {
                    child.Draw();
                }
            }
        }
    }
}
