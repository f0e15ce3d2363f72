/*
 * Keeps three parallel sets of dashboard sprites, buttons and meters, and updates and draws only
 * one set at a time. The set is chosen on every call from two flags. The bonus flag, set through
 * SetUseBonusDashboard, outranks the free-spin flag. The constructor's listeners raise the
 * free-spin flag on free-spins-started and lower it on free-spins-ended. Items are added per set
 * by the Activate methods, whose set index must be 0, 1 or 2.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The in-game dashboard: for each set (0 the base game, 1 free spins, 2 a bonus) its
	/// buttons, the art behind its meters, and the meters' fonts and rectangles. The bonus set
	/// shows while a bonus asks for it, the free-spin set during free spins.
	/// </summary>
	public class HydraDashboard
	{
		private const int SET_COUNT = 3;
		private PhantomArrayList<PhantomSprite>[] elements = new PhantomArrayList<PhantomSprite>[SET_COUNT];
		private PhantomArrayList<HydraPhantomButton>[] buttons = new PhantomArrayList<HydraPhantomButton>[SET_COUNT];
		private PhantomArrayList<PhantomSprite>[] meters = new PhantomArrayList<PhantomSprite>[SET_COUNT];
		private bool bUseBonusDashboard;
		private bool bFreeSpins;
		/// <summary>
		/// Applied to elements and buttons in Draw; meters are drawn without it.
		/// </summary>
		private float fFadeLevel = 1f;

		public HydraDashboard()
		{
			for (int i = 0; i < SET_COUNT; i++)
			{
				elements[i] = new PhantomArrayList<PhantomSprite>();
				buttons[i] = new PhantomArrayList<HydraPhantomButton>();
				meters[i] = new PhantomArrayList<PhantomSprite>();
			}
			// These listeners are registered once per dashboard, and nothing in this class removes
			// them.
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, e => bFreeSpins = true);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, e => bFreeSpins = false);
		}

		public void ActivateButton(int set, int id, PhantomTexture[] textures, PhantomRect rect, PhantomPoint mid)
		{
			// textures must hold at least four entries, passed in order to the button's
			// constructor.
			HydraPhantomButton button = new HydraPhantomButton(rect, mid, textures[0], textures[1], textures[2], textures[3]);
			button.SetEventID(id);
			buttons[set].Add(button);
		}

		public void ActivateDashElement(int set, int id, PhantomTexture texture, PhantomPoint mid)
		{
			PhantomSprite sprite = new PhantomSprite(texture);
			sprite.SetMidPosition(mid);
			elements[set].Add(sprite);
		}

		public void ActivateMeter(int set, int id, PhantomFont font, PhantomRect rect)
		{
			// Only the centre of rect is used, to place the meter's sprite.
			PhantomSprite meter = new PhantomSprite(string.Empty, font);
			meter.SetMidPosition(rect.Center());
			meters[set].Add(meter);
		}

		public void ForceRefreshMeters() { }
		public void SetUseBonusDashboard(bool bUse) { bUseBonusDashboard = bUse; }
		public void SetFadeLevel(float fade) { fFadeLevel = fade; }

		private int GetCurrentSet()
		{
			// Example: with the bonus flag on during free spins the set is 2; with it off during
			// free spins it is 1; otherwise it is 0.
			return bUseBonusDashboard ? 2 : bFreeSpins ? 1 : 0;
		}

		public void Update()
		{
			// Buttons of the sets not shown are not updated.
			foreach (HydraPhantomButton button in buttons[GetCurrentSet()])
			{
				button.Update();
			}
		}

		public void Draw()
		{
			int set = GetCurrentSet();
			foreach (PhantomSprite sprite in elements[set])
			{
				sprite.SetFadeLevel(fFadeLevel);
				sprite.Draw();
			}
			foreach (HydraPhantomButton button in buttons[set])
			{
				button.DrawFaded(fFadeLevel);
			}
			foreach (PhantomSprite meter in meters[set])
			{
				meter.Draw();
			}
		}
	}
}
