namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The celebrations of the G+ 5x3 games: the main-area textures, the big-win text and the award
	/// sprites (the coin spray) over the reels. Slot 0 of each array is the base game's; a game
	/// puts its free-spin ones in slot 1.
	/// </summary>
	public class HydraGPlusFiveByThreeSlotCelebrations : HydraSlotCelebrations
	{
		protected PhantomSprite[] pSprite_MainAreaTexture = { new PhantomSprite(), new PhantomSprite() };
		protected PhantomSprite pSprite_BigWinText = new PhantomSprite();
		protected PhantomSprite[] pMainAreaAward_Sprite = new PhantomSprite[10];

		public HydraGPlusFiveByThreeSlotCelebrations(bool bShowingCash) : base(bShowingCash)
		{
			for (int i = 0; i < pMainAreaAward_Sprite.Length; i++)
			{
				pMainAreaAward_Sprite[i] = new PhantomSprite();
			}
		}

		public override void Update()
		{
			base.Update();
			pSprite_BigWinText.Update();
			foreach (PhantomSprite sprite in pSprite_MainAreaTexture)
			{
				sprite.Update();
			}
			foreach (PhantomSprite sprite in pMainAreaAward_Sprite)
			{
				sprite.Update();
			}
		}

		public override void DrawMainAreaCelebrations()
		{
			base.DrawMainAreaCelebrations();
			pSprite_MainAreaTexture[0].Draw();
			pSprite_BigWinText.Draw();
			pMainAreaAward_Sprite[0].Draw();
		}
	}
}
