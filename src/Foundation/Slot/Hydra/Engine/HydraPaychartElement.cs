/*
 * Draws a sprite only while the page it was placed on is current, or on every page when placed so.
 * The owning paychart passes each page change through ChangeCurrentPage. This class never assigns
 * the sprite; while it is null, Update and Draw do nothing and Place only stores the position.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A picture on a paychart page (or on every page), drawn while its page shows.
	/// </summary>
	public class HydraPaychartElement
	{
		protected PhantomSprite sprite;
		protected PhantomRect rect;
		protected bool bShowOnAllPages;
		protected int iCurrentPage;
		protected int page;

		public void Place(PhantomRect rect, int page, bool bShowOnAllPages)
		{
			this.rect = rect;
			this.page = page;
			this.bShowOnAllPages = bShowOnAllPages;
			// A sprite set after Place is not moved to the rect's centre.
			if (sprite != null)
			{
				sprite.SetMidPosition(rect.Center());
			}
		}

		public virtual void StartAnimating(float ftime) { }
		public virtual void StopAnimating(float ftime) { }
		public virtual void KillParticles(float ftime) { }

		public virtual void ChangeCurrentPage(int newPage)
		{
			iCurrentPage = newPage;
		}

		public void Update()
		{
			if (sprite != null)
			{
				sprite.Update();
			}
		}

		public void Draw()
		{
			if (sprite != null && (bShowOnAllPages || iCurrentPage == page))
			{
				sprite.Draw();
			}
		}
	}
}
