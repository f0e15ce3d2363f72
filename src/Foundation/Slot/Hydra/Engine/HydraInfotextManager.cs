namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Takes a game's info texts in turn: each update does the manager's prep work, and once it is
	/// ready the text changes and the prep work starts again. A game's manager says when it is
	/// ready, what a change shows and what free spins switch.
	/// </summary>
	public class HydraInfotextManager
	{
		protected int iInfotextTracker;
		protected int iInfotextCount;

		public HydraInfotextManager(int iNumInfotexts)
		{
			iInfotextCount = iNumInfotexts;
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleSwitchInfotextSet);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleSwitchInfotextSet);
		}

		public virtual void InitAssets(AssetMap assetMap) { }

		public virtual void Update()
		{
			DoUpdatePrepWork();
			if (IsReadyToChangeInfotext())
			{
				ChangeInfotextAndResetPrepWork();
			}
		}

		public virtual void Draw() { }

		protected virtual bool IsReadyToChangeInfotext() { return false; }
		protected virtual void DoUpdatePrepWork() { }
		protected virtual void ChangeInfotextAndResetPrepWork() { }

		protected virtual void UpdateInfotextTracker()
		{
			iInfotextTracker = (iInfotextTracker + 1) % iInfotextCount;
		}

		protected virtual void HandleSwitchInfotextSet(SlotEvent slotEvent) { }
	}
}
