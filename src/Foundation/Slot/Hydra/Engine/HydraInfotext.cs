/*
 * Rotates through a list of sprites and draws only the current one. Each sprite comes with a show
 * delegate and a hide delegate, and the first sprite added is shown at once. Each time the chosen
 * slot event fires, the current sprite's hide delegate runs. The milliseconds it returns delay the
 * start passed to the next sprite's show delegate, and the index wraps around the list. Nothing
 * rotates until SetUpdateCheckSlotEvent has attached a listener; RemoveSlotEventListeners detaches
 * it.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A rotating info banner: its sprites take turns, each shown and hidden by the game's
	/// transition delegates, moving on to the next each time the slot event it checks happens.
	/// </summary>
	public class HydraInfotext
	{
		public delegate float TransitionDelegate(PhantomSprite sprite, float fStartTime, int iIndex);

		private PhantomArrayList<PhantomSprite> sprites = new PhantomArrayList<PhantomSprite>();
		private PhantomArrayList<TransitionDelegate> showDelegates = new PhantomArrayList<TransitionDelegate>();
		private PhantomArrayList<TransitionDelegate> hideDelegates = new PhantomArrayList<TransitionDelegate>();
		private SlotEventTypes eUpdateEvent;
		private bool bListening;
		private bool bEnabled = true;
		/// <summary>
		/// Stays -1 until the first sprite is added, which keeps Draw from indexing an empty list.
		/// </summary>
		private int iCurrent = -1;

		public HydraInfotext(int iSet, int iCount)
		{
		}

		public void SetUpdateCheckSlotEvent(SlotEventTypes eventType)
		{
			// Drops the listener for any earlier event, so only one event type drives the
			// rotation.
			RemoveSlotEventListeners();
			eUpdateEvent = eventType;
			SlotEventDispatcher.AddSlotEventListener(eUpdateEvent, HandleUpdateEvent);
			bListening = true;
		}

		public void AddInfotextSpriteAndTransitionDelegates(PhantomSprite sprite, TransitionDelegate show, TransitionDelegate hide)
		{
			sprites.Add(sprite);
			showDelegates.Add(show);
			hideDelegates.Add(hide);
			// Only the first sprite is shown on adding; later ones wait for their turn.
			if (iCurrent < 0)
			{
				iCurrent = 0;
				show(sprite, PhantomUtil.PhantomGetTimeMS(), 0);
			}
		}

		public void SetEnabled(bool bEnable) { bEnabled = bEnable; }

		private void HandleUpdateEvent(SlotEvent slotEvent)
		{
			if (!bEnabled || sprites.Size() == 0)
			{
				return;
			}
			float time = PhantomUtil.PhantomGetTimeMS();
			// Example: at 1000 ms, a hide delegate returning 300 makes the next show delegate
			// start at 1300 ms.
			time += hideDelegates[iCurrent](sprites[iCurrent], time, iCurrent);
			// With three sprites, index 2 wraps back to 0.
			iCurrent = (iCurrent + 1) % sprites.Size();
			showDelegates[iCurrent](sprites[iCurrent], time, iCurrent);
		}

		public void Update()
		{
			foreach (PhantomSprite sprite in sprites)
			{
				sprite.Update();
			}
		}

		public void Draw()
		{
			if (bEnabled && iCurrent >= 0)
			{
				sprites[iCurrent].Draw();
			}
		}

		public void RemoveSlotEventListeners()
		{
			if (bListening)
			{
				SlotEventDispatcher.RemoveSlotEventListener(eUpdateEvent, HandleUpdateEvent);
				bListening = false;
			}
		}
	}
}
