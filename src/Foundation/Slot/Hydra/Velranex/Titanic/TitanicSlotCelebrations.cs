namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// Titanic's win celebrations: the Hydra ones, with the big win's intro and loop sounds and the
	/// centre of its art.
	/// </summary>
	public class TitanicSlotCelebrations : HydraSlotCelebrations
	{
		private PhantomSample pSample_BigWinIntro, pSample_BigWinLoop;
		private PhantomPoint pCenterPos;

		public TitanicSlotCelebrations(bool bShowingCash, PhantomSample pSampleBigWinIntro, PhantomSample pSampleBigWinLoop, PhantomPoint pPhantomPoint_CenterPos) : base(bShowingCash)
		{
			pSample_BigWinIntro = pSampleBigWinIntro;
			pSample_BigWinLoop = pSampleBigWinLoop;
			pCenterPos = pPhantomPoint_CenterPos;
		}
	}

	/// <summary>
	/// The music of a mystery feature, played in place of the storyboard music from a given time
	/// until it is faded out.
	/// </summary>
	public class TitanicSpecialMusicController
	{
		private PhantomSprite pSprite_Timer = new PhantomSprite();
		private PhantomSample pSample_Current;

		public bool IsSpecialMusicPlaying { get; private set; }

		public void StartSpecialMusic(float fStartTime, PhantomSample pSample, bool bLoop, float fSampleLength)
		{
			pSample_Current = pSample;
			IsSpecialMusicPlaying = true;
			pSprite_Timer.QueuePlaySound(fStartTime, pSample, bLoop);
		}

		public void FadeOutSpecialMusic(float fFadeOutTime)
		{
			if (pSample_Current != null)
			{
				pSprite_Timer.ClearActionsQueue();
				pSprite_Timer.QueueFadeOutSound(PhantomUtil.PhantomGetTimeMS(), fFadeOutTime, pSample_Current, true);
			}
			pSample_Current = null;
			IsSpecialMusicPlaying = false;
		}

		public void Update()
		{
			pSprite_Timer.Update();
		}
	}
}
