/*
 * Shows a game's help pages as an overlay. Open plays the optional open sound and shows page 0.
 * While the chart is open, Update and Draw run the page sprite, every element and the navigation
 * buttons; while it is closed they do nothing. The buttons route to HandleNavigation by their
 * event ID, which either pages with wrap-around or closes the chart. Close broadcasts a
 * close-paycharts event so the game can react. Each element keeps its own copy of the current
 * page, so ShowPage passes every change to all of them.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The paycharts (help pages) of a Hydra game: its pages, the elements drawn on them, and the
	/// back, return and next buttons; opened from the game and paged by the buttons.
	/// </summary>
	public class HydraPaychart
	{
		private PhantomArrayList<PhantomTexture> pages = new PhantomArrayList<PhantomTexture>();
		private PhantomArrayList<HydraPaychartElement> elements = new PhantomArrayList<HydraPaychartElement>();
		/// <summary>
		/// Slots stay null until activated, and Update and Draw skip them.
		/// </summary>
		private HydraPhantomButton[] navigationButtons = new HydraPhantomButton[3];
		private PhantomSprite pSprite_Page = new PhantomSprite();
		/// <summary>
		/// Only its centre is used, to place each page.
		/// </summary>
		private PhantomRect rectPayglass = new PhantomRect(0f, 0f, 1f, 1f);
		private PhantomSample pSample_Open;
		private int iCurrentPage;
		private bool bOpen;

		public void SetPayglassDrawRect(PhantomRect rect) { rectPayglass = rect; }
		public void AddPaychartPage(PhantomTexture page) { pages.Add(page); }
		public void SetPaychartOpenSound(PhantomSample sample) { pSample_Open = sample; }
		public void SetOffScreenDrawRectAndMoveDuration(PhantomRect rect, float duration) { }
		public bool IsOpen() { return bOpen; }
		public int GetCurrentPage() { return iCurrentPage; }

		public void AddElementTexture(PhantomTexture texture, PhantomRect rect, int page, bool bShowOnAllPages, int layer)
		{
			HydraPaychartElement element = new HydraPaychartElementTexture(texture);
			element.Place(rect, page, bShowOnAllPages);
			elements.Add(element);
		}

		/// <summary>
		/// Button 0 shows the page before, 1 returns to the game, 2 shows the next page.
		/// </summary>
		public void ActivateNavigationButton(int index, PhantomTexture[] textures, PhantomRect rect, PhantomPoint mid, PhantomSample sample)
		{
			HydraPhantomButton button = new HydraPhantomButton(rect, mid, textures[0], textures[1], textures[2], textures[3]);
			// The given sample fills the second of the three sound slots; the other two are null.
			button.SetEventSounds(null, sample, null);
			button.SetEventID(index);
			button.buttonEventHandler = HandleNavigation;
			// index must be 0, 1 or 2, since the array holds three buttons, and it doubles as the
			// event ID that HandleNavigation reads.
			navigationButtons[index] = button;
		}

		public void ActivateNavigationButton(int index, PhantomTexture[] textures, PhantomRect rect, PhantomPoint mid, PhantomSample[] samples)
		{
			// Only the first sample is used; an empty array gives the button no sound.
			ActivateNavigationButton(index, textures, rect, mid, samples.Length > 0 ? samples[0] : null);
		}

		private void HandleNavigation(ButtonEvent e)
		{
			if (e.eventID == 1)
			{
				Close();
			}
			else
			{
				// ID 0 steps back and any ID other than 0 or 1 steps forward; ShowPage wraps the
				// result.
				ShowPage(iCurrentPage + (e.eventID == 0 ? -1 : 1));
			}
		}

		public void Open()
		{
			bOpen = true;
			if (pSample_Open != null)
			{
				pSample_Open.Play();
			}
			ShowPage(0);
		}

		public void Close()
		{
			bOpen = false;
			SlotEventDispatcher.Broadcast(new SlotEventClosePaycharts());
		}

		private void ShowPage(int page)
		{
			// With no pages nothing is shown, and the current page keeps its old value.
			if (pages.Size() == 0)
			{
				return;
			}
			// Wraps both ways: with 4 pages, -1 gives 3 and 4 gives 0. The callers here pass at
			// most one step beyond either end.
			iCurrentPage = (page + pages.Size()) % pages.Size();
			pSprite_Page.CreateFromPhantomTexture(pages[iCurrentPage]);
			pSprite_Page.SetMidPosition(rectPayglass.Center());
			foreach (HydraPaychartElement element in elements)
			{
				element.ChangeCurrentPage(iCurrentPage);
			}
		}

		public void Update()
		{
			if (!bOpen)
			{
				return;
			}
			foreach (HydraPhantomButton button in navigationButtons)
			{
				if (button != null)
				{
					button.Update();
				}
			}
			foreach (HydraPaychartElement element in elements)
			{
				element.Update();
			}
		}

		public void Draw()
		{
			if (!bOpen)
			{
				return;
			}
			pSprite_Page.Draw();
			foreach (HydraPaychartElement element in elements)
			{
				element.Draw();
			}
			foreach (HydraPhantomButton button in navigationButtons)
			{
				if (button != null)
				{
					button.Draw();
				}
			}
		}
	}
}
