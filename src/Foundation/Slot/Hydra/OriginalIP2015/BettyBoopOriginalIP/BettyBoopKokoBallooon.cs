namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
	/// <summary>
	/// One of Koko's balloons in the wheel's Koko minigame: a button in the balloon's colour,
	/// tilted by its rotation, with the book that it hides behind it; the player picks one by
	/// clicking it.
	/// </summary>
	public class BettyBoopKokoBallooon
	{
		private BettyBoopAssetMap pAssetMap;
		private PhantomSprite pSprite_Balloon;
		private PhantomSprite pSprite_MouseOverOverlay;
		private HydraPhantomButton pButton;
		private PhantomRect rectMouseOver;
		private PhantomPoint pointMid;
		private float fRotation;
		private bool bVisible = true;

		public BettyBoopKokoBallooon(BettyBoopAssetMap assetMap, PhantomTexture colorMap)
		{
			pAssetMap = assetMap;
			pSprite_Balloon = new PhantomSprite(colorMap);
		}

		public void SetPositionsForBalloon(PhantomRect moRect, PhantomPoint mid)
		{
			rectMouseOver = moRect;
			pointMid = mid;
			pSprite_Balloon.SetMidPosition(mid);
		}

		public void SetInitialRotationForBalloon(float degrees)
		{
			fRotation = degrees;
			pSprite_Balloon.SetRotation(degrees);
		}

		/// <summary>
		/// A dark box over the balloon while the mouse is over it.
		/// </summary>
		public void TESTBlackoverlayMO(HydraBaseAssetMap baseAssetMap)
		{
			pSprite_MouseOverOverlay = new PhantomSprite(baseAssetMap.pTexture_whiteBox);
			pSprite_MouseOverOverlay.SetMidPosition(rectMouseOver.Center());
			pSprite_MouseOverOverlay.SetColor(new PhantomColor(0f, 0f, 0f, 0.3f));
		}

		/// <summary>
		/// The book the balloon hides: its normal, disabled, mouse-over and pressed art.
		/// </summary>
		public void CreateBalloon(PhantomTexture[] bookTextures)
		{
			pButton = new HydraPhantomButton(rectMouseOver, pointMid, bookTextures[0], bookTextures[2], bookTextures[1], bookTextures[3]);
			pButton.SetEventSounds(null, pAssetMap.pSample_PICK_SOUND_4, null);
			pButton.SetEnabled(false);
			bVisible = true;
		}

		/// <summary>
		/// The balloon fades in at fTime over fDuration.
		/// </summary>
		public void MakeBalloonAppear(float fTime, float fDuration)
		{
			pSprite_Balloon.QueueFade(fTime, 0f, 1f, fDuration);
			SetVisible(true);
		}

		public void SetEnabled(bool bEnable)
		{
			if (pButton != null)
			{
				pButton.SetEnabled(bEnable);
			}
		}

		public void SetVisible(bool visible)
		{
			bVisible = visible;
			if (pButton != null)
			{
				pButton.SetVisible(visible);
			}
		}

		public bool WasClicked()
		{
			return pButton != null && pButton.WasClicked();
		}

		public void Update()
		{
			pSprite_Balloon.Update();
			if (pButton != null)
			{
				pButton.Update();
			}
		}

		public void Draw()
		{
			if (!bVisible)
			{
				return;
			}
			pSprite_Balloon.Draw();
			if (pButton != null)
			{
				pButton.Draw();
				if (pSprite_MouseOverOverlay != null && pButton.IsBeingMousedOver())
				{
					pSprite_MouseOverOverlay.Draw();
				}
			}
		}
	}
}
