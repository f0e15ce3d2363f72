/*
 * Builds one level group of slot icons. Create makes an icon container for each game id in the
 * page record and marks it ComingSoon, Locked or Open from the game list. It sizes and parents
 * each icon and registers it with both this group and the panel controller. SortLevelGroup then
 * moves open icons ahead of locked ones, and ReallignIcons anchors each icon by its resulting
 * position when the group lies on row 0 or 2. myPanelController must be assigned before Create
 * runs.
 */
namespace RENNOTIA.Client.JP
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class JPSlotTrackLevelGroup : JPMonoBehaviour
    {
        /// <summary>
        /// Its y picks the anchoring in ReallignIcons: 0 anchors icons to the bottom edge, 2 to the
        /// top edge, and any other value leaves anchors as they are.
        /// </summary>
        private Vector2 cellRoot = Vector2.zero;
        private float cellWidth;
        private float cellHeight;
        public List<JPSlotTrackSlotIconController> icons = new List<JPSlotTrackSlotIconController>();
        private JPSlotTrackPageRecord myDataRecord;
        public JPSlotTrackPanelController myPanelController;
        /// <summary>
        /// Cleared when any icon is Locked; ComingSoon icons leave it true.
        /// </summary>
        private bool bAllUnlocked = true;

        public JPSlotTrackLevelGroup() { }

        /// <summary>
        /// Cell sizes must be stored before the loop, because AddElement multiplies them into each
        /// icon's size.
        /// </summary>
        public void Create(JPSlotTrackPageRecord dataRecord, Vector2 _cellRoot, float _cellWidth, float _cellHeight)
        {
            this.myDataRecord = dataRecord;
            this.cellRoot = _cellRoot;
            this.cellWidth = _cellWidth;
            this.cellHeight = _cellHeight;
            int level = this.Client.Records.Player.Level.Value;
            int groupFirstLevel = dataRecord.level;
            // The range is inclusive on both ends: a record at level 20 covers player levels 20
            // through 30.
            int groupLastLevel = dataRecord.level + 10;
            int num4 = ((level - dataRecord.level) / 5) + 1;
            int index = 0;
            List<int> list = new List<int>();
            for (int i = 0; i < dataRecord.games.Length; i++)
            {
                // A fresh container is instantiated for every game id, including ids the game list
                // does not know.
                GameObject containerGO = this.Client.Assets.CreateInstance<GameObject>("SlotIcon_TierThreeContainer");
                JPSlotTrackSlotIconController gameSetup = containerGO.GetComponent<JPSlotTrackSlotIconController>();
                this.icons.Add(gameSetup);
                // Adding to the panel's list throws if myPanelController is not yet set.
                this.myPanelController.mySlotIconControllers.Add(gameSetup);
                // Makes the icon 2 cells by 2 cells; for example, cellWidth 100 and cellHeight 80
                // give 200 × 160.
                this.AddElement(2, 2, gameSetup);
                bool isComingSoon = false;
                JPSlotData data = null;
                // A game id missing from the game list is built from the id alone and marked
                // ComingSoon, so it still gets a name and an icon.
                if (!this.Client.GameListService.gameListClient.TryGetValue(dataRecord.games[i], out data))
                {
                    isComingSoon = true;
                    data = new JPSlotData(dataRecord.games[i]);
                }
                if (isComingSoon)
                {
                    gameSetup.slotIconState = SlotIconStates.ComingSoon;
                }
                else if (data.IsSlotLocked.Value)
                {
                    gameSetup.slotIconState = SlotIconStates.Locked;
                    this.bAllUnlocked = false;
                }
                else
                {
                    gameSetup.slotIconState = SlotIconStates.Open;
                }
                gameSetup.elementType = ElementType.LevelGroup;
                gameSetup.cellRoot = this.cellRoot;
                gameSetup.posInLevelGroup = i;
                gameSetup.gameNameText.text = data.Name;
                gameSetup.mySlotIconTier = SlotIconTier.Tier3;
                containerGO.transform.SetParent(base.gameObject.transform, false);
                containerGO.GetComponent<LayoutElement>().ignoreLayout = false;
                gameSetup.myLevelGroup = this;
                gameSetup.unlockLevel = dataRecord.level;
                gameSetup.Setup(data, SlotIconTier.Tier3, ElementType.LevelGroup);
                // Only while the player's level is inside this group's range: locked games' ids go
                // into list, and each unlocked game increments index.
                if ((level >= groupFirstLevel) && (level <= groupLastLevel))
                {
                    if (data.IsSlotLocked.Value)
                    {
                        list.Add(dataRecord.games[i]);
                    }
                    else
                    {
                        index++;
                    }
                }
            }
            // Runs after every icon exists and has its state and unlockLevel.
            foreach (JPSlotTrackSlotIconController controller in this.icons)
            {
                controller.UpdateLevelUnlockText();
            }
            // Sorting comes after creation, because it reads each icon's final slotIconState.
            this.SortLevelGroup();
        }

        /// <summary>
        /// Sets anchorMin, anchorMax and pivot to the same point. posInLevelGroup 0, 1 and 2 give
        /// left, center and right, and cellRoot.y gives bottom (0) or top (2). The y test uses
        /// exact float equality, so a y such as 1 or 2.5 leaves every icon untouched, as does any
        /// other position value.
        /// </summary>
        private void ReallignIcons(List<JPSlotTrackSlotIconController> games)
        {
            for (int i = 0; i < games.Count; i++)
            {
                if (this.cellRoot.y == 0)
                {
                    if (games[i].posInLevelGroup == 0)
                    {
                        (games[i].gameObject.transform as RectTransform).anchorMin = new Vector2(0, 0);
                        (games[i].gameObject.transform as RectTransform).anchorMax = new Vector2(0, 0);
                        (games[i].gameObject.transform as RectTransform).pivot = new Vector2(0, 0);
                    }
                    else if (games[i].posInLevelGroup == 1)
                    {
                        (games[i].gameObject.transform as RectTransform).anchorMin = new Vector2(0.5f, 0);
                        (games[i].gameObject.transform as RectTransform).anchorMax = new Vector2(0.5f, 0);
                        (games[i].gameObject.transform as RectTransform).pivot = new Vector2(0.5f, 0);
                    }
                    else if (games[i].posInLevelGroup == 2)
                    {
                        (games[i].gameObject.transform as RectTransform).anchorMin = new Vector2(1f, 0);
                        (games[i].gameObject.transform as RectTransform).anchorMax = new Vector2(1f, 0);
                        (games[i].gameObject.transform as RectTransform).pivot = new Vector2(1, 0);
                    }
                }
                else if (this.cellRoot.y == 2)
                {
                    // Same horizontal mapping as the bottom row, pinned to the top edge.
                    if (games[i].posInLevelGroup == 0)
                    {
                        (games[i].gameObject.transform as RectTransform).anchorMin = new Vector2(0, 1);
                        (games[i].gameObject.transform as RectTransform).anchorMax = new Vector2(0, 1);
                        (games[i].gameObject.transform as RectTransform).pivot = new Vector2(0, 1);
                    }
                    else if (games[i].posInLevelGroup == 1)
                    {
                        (games[i].gameObject.transform as RectTransform).anchorMin = new Vector2(0.5f, 1);
                        (games[i].gameObject.transform as RectTransform).anchorMax = new Vector2(0.5f, 1);
                        (games[i].gameObject.transform as RectTransform).pivot = new Vector2(0.5f, 1);
                    }
                    else if (games[i].posInLevelGroup == 2)
                    {
                        (games[i].gameObject.transform as RectTransform).anchorMin = new Vector2(1, 1);
                        (games[i].gameObject.transform as RectTransform).anchorMax = new Vector2(1, 1);
                        (games[i].gameObject.transform as RectTransform).pivot = new Vector2(1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Moves open icons ahead of locked ones by sibling index and posInLevelGroup. The icons
        /// list itself keeps its order. Two icons suffice for a swap of the first pair. Example:
        /// Locked, Open, Locked puts the second icon first at position 0. Open, Locked, Open gives
        /// positions 0, 2, 1.
        /// </summary>
        private void SortLevelGroup()
        {
            // Other cases traced: Locked, Open, Open swaps at i == 1 (positions 1, 0, 2), then the
            // first i == 2 branch gives positions 2, 0, 1. Locked, Locked, Open skips i == 1 and
            // takes the second i == 2 branch, giving positions 1, 2, 0.
            for (int i = 0; i < this.icons.Count; i++)
            {
                // Sibling indexes match list indexes only while the icons are this object's first
                // children, in creation order.
                if (i == 1)
                {
                    if (this.icons[i - 1].slotIconState == SlotIconStates.Locked && this.icons[i].slotIconState != SlotIconStates.Locked)
                    {
                        this.icons[i].transform.SetSiblingIndex(i - 1);
                        this.icons[0].posInLevelGroup = 1;
                        this.icons[1].posInLevelGroup = 0;
                        // The i == 2 pass may overwrite these positions again.
                        if (this.icons.Count > 2) this.icons[2].posInLevelGroup = 2;
                    }
                }
                else if (i == 2)
                {
                    if (this.icons[i - 2].slotIconState == SlotIconStates.Locked && this.icons[i - 1].slotIconState != SlotIconStates.Locked && this.icons[i].slotIconState != SlotIconStates.Locked)
                    {
                        this.icons[i].transform.SetSiblingIndex(i - 1);
                        this.icons[0].posInLevelGroup = 2;
                        this.icons[1].posInLevelGroup = 0;
                        this.icons[2].posInLevelGroup = 1;
                    }
                    else if (this.icons[i - 2].slotIconState == SlotIconStates.Locked && this.icons[i].slotIconState != SlotIconStates.Locked)
                    {
                        this.icons[i].transform.SetSiblingIndex(i - 2);
                        this.icons[0].posInLevelGroup = 1;
                        this.icons[1].posInLevelGroup = 2;
                        this.icons[2].posInLevelGroup = 0;
                    }
                    else if (this.icons[i - 1].slotIconState == SlotIconStates.Locked && this.icons[i].slotIconState != SlotIconStates.Locked)
                    {
                        this.icons[i].transform.SetSiblingIndex(i - 1);
                        this.icons[0].posInLevelGroup = 0;
                        this.icons[1].posInLevelGroup = 2;
                        this.icons[2].posInLevelGroup = 1;
                    }
                }
            }
            this.ReallignIcons(this.icons);
        }

        /// <summary>
        /// A null element is skipped. rowSize scales cellWidth and colSize scales cellHeight to
        /// give sizeDelta.
        /// </summary>
        private void AddElement(int rowSize, int colSize, JPSlotTrackSlotIconController elementGO)
        {
            if (elementGO == null)
            {
                return;
            }
            elementGO.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(rowSize * this.cellWidth, colSize * this.cellHeight);
            elementGO.gameObject.transform.SetParent(base.gameObject.transform, false);
        }
    }
}
