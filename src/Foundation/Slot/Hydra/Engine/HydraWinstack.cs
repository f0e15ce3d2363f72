namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The stack of a spin's wins beside the reels: the text of each payline shown is put on top
	/// (a line shown again moves back to the top).
	/// </summary>
	public class HydraWinstack
	{
		private PhantomArrayList<WinningLineInfo> pList_Lines = new PhantomArrayList<WinningLineInfo>();
		private PhantomArrayList<PhantomSprite> pList_Texts = new PhantomArrayList<PhantomSprite>();
		private PhantomFont pFont;
		private PhantomRect rectTop;

		public HydraWinstack(PhantomFont font, PhantomRect topRect)
		{
			pFont = font;
			rectTop = topRect;
		}

		public void SetPaylineToDisplay(WinningLineInfo payline)
		{
			pList_Lines.Remove(payline);
			pList_Lines.Insert(0, payline);
			pList_Texts.Clear();
			for (int i = 0; i < pList_Lines.Size(); i++)
			{
				PhantomSprite text = new PhantomSprite(pList_Lines[i].text, pFont);
				text.SetMidPosition(rectTop.Center().x, rectTop.Center().y + rectTop.h * i);
				pList_Texts.Add(text);
			}
		}

		public void Draw()
		{
			foreach (PhantomSprite text in pList_Texts)
			{
				text.Draw();
			}
		}
	}
}
