namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The 2015 original-IP games: a main and a free-spin reel set.
	/// </summary>
	public class OriginalIPSlotGame2015 : OriginalIPSlotGame
	{
		public HydraReelSet GetMainReelSet() { return pListReelSets[0]; }
		public HydraReelSet GetFreeReelSet() { return pListReelSets[1]; }

		protected HydraBaseAssetMap assetMap_OIPBase { get { return assetMap_HydraBase; } }
		// The intro that plays when the game has loaded, before the storyboard music.
		protected PhantomSample m_pSampleIntro;
		private PhantomSprite pSprite_MusicQueue = new PhantomSprite();

		/// <summary>
		/// Starts the storyboard music, looping, at the given time.
		/// </summary>
		protected void QueueAmbientAndStoryboardMusic(float fTime)
		{
			if (GetStoryboardMusicSample() != null)
			{
				pSprite_MusicQueue.QueuePlaySound(fTime, GetStoryboardMusicSample(), true);
			}
		}

		public override void UpdateGameObjects()
		{
			base.UpdateGameObjects();
			pSprite_MusicQueue.Update();
		}
	}
}
