/*
 * Sets up the Lantern Festival big-win meter's glow and flash sprites on top of the inherited
 * Blade Hydra celebration behaviour. InitBigWinMeterGlowAndFlash builds sprites from the given
 * textures and centres them on the first inherited position rectangle. It hides them at fade level
 * zero and starts them at scale 0.47, storing 1 as the second scale entry.
 */
using UnityEngine;

using TalneRa.Foundation;

namespace RENNOTIA.Foundation.Slot.Hydra.Blade.LanternFestival
{
    //
	// LanternFestivalCelebrations class
	//
	// Blade Hydra slot game celebrations classes.
	//
	public class LanternFestivalCelebrations : HydraBladeSlotCelebrations
	{

        /// <summary>
        /// Passes both flags straight to the base celebrations class and adds no setup of its own.
        /// </summary>
        public LanternFestivalCelebrations(bool showingCash, bool countupFreeSpinsInstantly)
        : base(showingCash, countupFreeSpinsInstantly)
        {
        }

        public void InitBigWinMeterGlowAndFlash(PhantomTexture[] pTextureArray, PhantomTexture pTexture)
        {
            // A null array skips the glow sprites, and the flash below is still set up
            // independently.
            if (pTextureArray != null)
            {
                this.pSprite_WinMeterGlow = new PhantomSprite[4];
                this.fWinMeterGlowScales[0] = 0.47f;
                this.fWinMeterGlowScales[1] = 9f / 9f;

                for (int i = 0; i < pTextureArray.Length; ++i)
                {
                    this.pSprite_WinMeterGlow[i] = new PhantomSprite(pTextureArray[i]);
                    this.pSprite_WinMeterGlow[i].SetMidPosition(this.pRects_WinMeterGlowPositions[0].Center());
                    // Fade level 0 keeps each glow invisible until other celebration code raises
                    // it.
                    this.pSprite_WinMeterGlow[i].SetFadeLevel(0);
                    this.pSprite_WinMeterGlow[i].SetAdditive(true);
                    this.pSprite_WinMeterGlow[i].SetScale(this.fWinMeterGlowScales[0]);
                }
            }

            if (pTexture != null)
            {
                this.pSprite_WinMeterFlash = new PhantomSprite(pTexture);
                this.pSprite_WinMeterFlash.SetMidPosition(this.pRects_WinMeterFlashPositions[0].Center());
                this.pSprite_WinMeterFlash.SetFadeLevel(0);
                this.fWinMeterFlashScales[0] = 0.47f;
                this.fWinMeterFlashScales[1] = 9f / 9f;
                this.pSprite_WinMeterFlash.SetScale(this.fWinMeterFlashScales[0]);
            }
        }
	}

}
