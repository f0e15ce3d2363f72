namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A pick of a pick'em bonus: a button that, clicked once (by the player or for the player),
	/// hands its index to the bonus and is then disabled.
	/// </summary>
	public class HydraPickemObject
	{
		public delegate void HandlePick(int iIndex);

		private HydraPhantomButton pButton;
		private HandlePick handlePick;
		private int iIndex;

		public HydraPickemObject(int iIndex, PhantomRect rect, PhantomTexture texture, HandlePick handlePick)
		{
			this.iIndex = iIndex;
			this.handlePick = handlePick;
			pButton = new HydraPhantomButton(rect, rect.Center(), texture, null, null, null);
			pButton.buttonEventHandler = e => Handle_AutomatedClick();
		}

		public bool GetButtonEnabled()
		{
			return pButton.GetEnabled();
		}

		public void Handle_AutomatedClick()
		{
			if (pButton.GetEnabled())
			{
				pButton.SetEnabled(false);
				handlePick(iIndex);
			}
		}

		public void Update()
		{
			pButton.Update();
		}

		public void Draw()
		{
			pButton.Draw();
		}
	}
}
