/*
 * Renders a winning payline by hiding each winning reel symbol and drawing a clone in its place
 * that pulses up to a maximum scale and back down. A void sprite sits behind each clone, and a
 * shadow and an outline fade in with the pulse. CreatePayline builds parallel lists indexed like
 * the payline's winning symbols and starts the pulse. Draw reads the pulse scale each frame from
 * an undrawn timer sprite and places every layer from it, while Update advances the timer and
 * fades the extra sprites out when it ends. Reset clears the lists and shows the base symbols
 * again.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra
{
	public class HydraSymbolScalingPaylineRenderer : HydraPaylineRenderer
	{
		/// <summary>
		/// Called on every Draw for the reel plate's current global scale; void sprites use it as
		/// it is, while shadows, outlines and clones multiply it by the pulse scale.
		/// </summary>
		public delegate float ReelplateScaleFunc();
		
		/// <summary>
		/// Never drawn; it serves only as a timer whose queued scale actions give the current pulse
		/// scale, going from 1 up to fMaxSymbolScale and back.
		/// </summary>
		protected PhantomSprite pSprite_WinningSymbolScale = new PhantomSprite();
		protected PhantomArrayList< PhantomSprite > pSprites_SymbolShadows = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList< PhantomSprite > pSprites_SymbolOutlines = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList< PhantomSprite > pSprites_SymbolVoids = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList< HydraSymbol > pSymbols_SymbolClones = new PhantomArrayList<HydraSymbol>();
		/// <summary>
		/// Taken from the payline rather than created here; entry ii is the reel symbol that clone
		/// ii and the sprites at index ii stand in for.
		/// </summary>
		protected PhantomArrayList< HydraSymbol > pSymbols_SymbolBases;
		/// <summary>
		/// One entry per clone: true when the base symbol's tile map has an end frame above 0, so
		/// Draw paints that clone in a later pass above the others.
		/// </summary>
		protected PhantomArrayList< bool > bSymbolShouldDrawOnSeperateLayer = new PhantomArrayList<bool>();
		
		protected PhantomTexture pTexture_Outline;
		protected PhantomTexture pTexture_Shadow;
		protected PhantomTexture pTexture_SymbolVoid;
		/// <summary>
		/// These three lists are indexed by HydraSymbol.GetIndex(); a null entry, or an index past
		/// the end, means the shared texture is used instead.
		/// </summary>
		protected PhantomArrayList< PhantomTexture > pTextures_CustomShadows = new PhantomArrayList<PhantomTexture>();
		protected PhantomArrayList< PhantomTexture > pTextures_CustomOutlines = new PhantomArrayList<PhantomTexture>();
		protected PhantomArrayList< PhantomTexture > pTextures_CustomVoids = new PhantomArrayList<PhantomTexture>();
		
		protected float fMaxSymbolScale = 0.0f;
		/// <summary>
		/// Zero until SetPaylineCycleRate is called; BeginWinningSymbolScaling uses it to place the
		/// scale-down step.
		/// </summary>
		protected float fPaylineCycleRate = 0.0f;
		protected PhantomPoint pPoint_ReelPlateMin;
		protected ReelplateScaleFunc getReelplateGlobalScale;
		protected HydraWinstack pWinstack;
		protected PhantomPoint pPoint_MaxShadowOffset;
		protected bool bShouldAllClonedSymbolsAnimate = false;
		protected bool bShouldBeScaling = false;
		protected float fPaylineScaleTime = 0.0f;
		
		//-----------------------//
		//--- public functions ---
		//-----------------------//
		public HydraSymbolScalingPaylineRenderer(ReelplateScaleFunc globalScaleFunc, HydraWinstack winstack, float fMaxScale, float fScaleDuration, PhantomPoint pMinScalePoint, PhantomTexture shadowTexture, PhantomTexture outlineTexture, PhantomTexture symbolVoidTexture, PhantomPoint maxShadowOffset)
			: base((PhantomTexture)null, (PhantomTexture)null)
		{
			fMaxSymbolScale = fMaxScale;
			fPaylineScaleTime = fScaleDuration;
			pPoint_ReelPlateMin = pMinScalePoint;
			getReelplateGlobalScale = globalScaleFunc;
			pTexture_Outline = outlineTexture;
			pTexture_Shadow = shadowTexture;
			pTexture_SymbolVoid = symbolVoidTexture;
			
			pWinstack = winstack;
			pPoint_MaxShadowOffset = maxShadowOffset;
			
			bShouldAllClonedSymbolsAnimate = false;
			bShouldBeScaling = false;
		}

		public override void Update()
		{
			base.Update();
			
			pSprite_WinningSymbolScale.Update();
			
			// bShouldBeScaling is cleared here so the fade-outs below happen once per pulse, not
			// on every frame after the queued scales have finished.
			if(pSprite_WinningSymbolScale.ActionsComplete() && bShouldBeScaling)
			{
				bShouldBeScaling = false;
				for(int ii = 0; ii < pSprites_SymbolShadows.Size(); ++ii)
				{
					if(pSprites_SymbolShadows[ii] != null)
					{
						pSprites_SymbolShadows[ii].SetFadeLevel(0.0f);
					}
				}
				
				for(int ii = 0; ii < pSprites_SymbolOutlines.Size(); ++ii)
				{
					if(pSprites_SymbolOutlines[ii] != null)
					{
						pSprites_SymbolOutlines[ii].SetFadeLevel(0.0f);
					}
				}
				
				for(int ii = 0; ii < pSprites_SymbolVoids.Size(); ++ii)
				{
					if(pSprites_SymbolVoids[ii] != null)
					{
						pSprites_SymbolVoids[ii].SetFadeLevel(0.0f);
					}
				}
			}
		}
		
		/// <summary>
		/// Linear blend where an interp value of 0 gives fMin and 1 gives fMax, so called with 1
		/// and 0 it returns fInterpValue unchanged.
		/// </summary>
		protected float InterpolateNumbers(float fMax, float fMin, float fInterpValue)
		{
			return fMin + ((fMax - fMin) * fInterpValue);
		}
	
		public override void Draw()
		{
			// Normalises the pulse scale over 1..fMaxSymbolScale; e.g. a maximum of 1.5 and a
			// current scale of 1.25 give 0.25 / 0.5 = 0.5.
			float fShadowInterpValue = InterpolateNumbers(1.0f, 0.0f, (pSprite_WinningSymbolScale.GetScale() - 1.0f)/(fMaxSymbolScale - 1.0f));
			
			//---------------------//
			//--- create the render transform for the clones
			RenderTransform symbolTransform = new RenderTransform(0.0f, new PhantomColor(1.0f, 1.0f, 1.0f, 1.0f), getReelplateGlobalScale() * pSprite_WinningSymbolScale.GetScale());
			
			PhantomPoint pCurrentScalePoint;
			
			//--------------------------//
			//--- draw the symbol voids.
			for(int ii = 0; ii < pSymbols_SymbolClones.Size(); ++ii)
			{
				// Void sprites are drawn first, so they sit under shadows, outlines and clones;
				// they stay at the base symbol's position at plain reel plate scale and do not
				// pulse.
				if(pSprites_SymbolVoids[ii] != null)
				{
					pCurrentScalePoint = pSymbols_SymbolBases[ii].GetMidPosition();
					
					pSprites_SymbolVoids[ii].SetScale(getReelplateGlobalScale());
					pSprites_SymbolVoids[ii].SetMidPosition(pCurrentScalePoint);
					pSprites_SymbolVoids[ii].Draw();
				}
			}
			
			//---------------//
			//--- draw the shadows.
			for(int ii = 0; ii < pSymbols_SymbolClones.Size(); ++ii)
			{
				if(pSprites_SymbolShadows[ii] != null)
				{
					pCurrentScalePoint = pSymbols_SymbolBases[ii].GetMidPosition();
					pCurrentScalePoint.x += pPoint_MaxShadowOffset.x;
					pCurrentScalePoint.y += pPoint_MaxShadowOffset.y;
					// The shadow starts from the base position shifted by pPoint_MaxShadowOffset,
					// which is then blended with the unshifted base position by the normalised
					// pulse value.
					pCurrentScalePoint = PhantomUtil.InterpolatePointsGlobally(pCurrentScalePoint, pSymbols_SymbolBases[ii].GetMidPosition(), fShadowInterpValue);
			
					// Shadow opacity tops out at half; with the normalised value 0.5 from the
					// example it is drawn at 0.25, while the outline below uses the value
					// directly.
					pSprites_SymbolShadows[ii].SetFadeLevel(fShadowInterpValue * 0.5f);
					pSprites_SymbolShadows[ii].SetMidPosition(pCurrentScalePoint);
					pSprites_SymbolShadows[ii].SetScale(symbolTransform.globalScale);
					pSprites_SymbolShadows[ii].Draw();
				}
			}
			
			//----------------//
			//--- draw the outlines.
			for(int ii = 0; ii < pSymbols_SymbolClones.Size(); ++ii)
			{
				if(pSprites_SymbolOutlines[ii] != null)
				{
					// Outlines and clones blend between the base midpoint and pPoint_ReelPlateMin
					// using the raw pulse scale, not the normalised value, so each outline lands
					// where its clone is drawn.
					pCurrentScalePoint = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[ii].GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());
		
					pSprites_SymbolOutlines[ii].SetFadeLevel(fShadowInterpValue);
					pSprites_SymbolOutlines[ii].SetMidPosition(pCurrentScalePoint);
					pSprites_SymbolOutlines[ii].SetScale(symbolTransform.globalScale);
					pSprites_SymbolOutlines[ii].Draw();
				}
			}
			
			// Clones whose layer flag is false are drawn in this pass and the flagged ones in the
			// next, so animated symbols end up on top of the still ones.
			for(int ii = 0; ii < pSymbols_SymbolClones.Size(); ++ii)
			{
				pCurrentScalePoint = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[ii].GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());

				if(!bSymbolShouldDrawOnSeperateLayer[ii])
				{
					pSymbols_SymbolClones[ii].SetMidPosition(pCurrentScalePoint);
					pSymbols_SymbolClones[ii].Draw(symbolTransform);
				}
			}
			
			for(int ii = 0; ii < pSymbols_SymbolClones.Size(); ++ii)
			{
				pCurrentScalePoint = PhantomUtil.InterpolatePointsGlobally(pSymbols_SymbolBases[ii].GetMidPosition(), pPoint_ReelPlateMin, pSprite_WinningSymbolScale.GetScale());

				if(bSymbolShouldDrawOnSeperateLayer[ii])
				{
					pSymbols_SymbolClones[ii].SetMidPosition(pCurrentScalePoint);
					pSymbols_SymbolClones[ii].Draw(symbolTransform);
				}
			}
		}
		
		public override void CreatePayline(WinningLineInfo payline)
		{
			if(pWinstack != null)
			{
				pWinstack.SetPaylineToDisplay(payline);
			}
			
			// The base list can hold more symbols than won; only the first winningSymbolCount get
			// a clone, so clone index ii and base index ii refer to the same symbol.
			pSymbols_SymbolBases = payline.GetSymbolsInPayline();
			
			if(pSymbols_SymbolBases == null)
				return;

			
			for(int ii = 0; ii < pSymbols_SymbolBases.Size(); ++ii)
			{
				//--- only do it to the reelplate that are part of the win.
				if(ii < payline.winningSymbolCount)
				{
					HydraSymbol pSymbol = pSymbols_SymbolBases[ii];
					
					if(pSymbol.GetAnimatingTileMap().GetEndFrame() > 0)
					{
						bSymbolShouldDrawOnSeperateLayer.Add(true);
					}
					else
					{
						bSymbolShouldDrawOnSeperateLayer.Add(false);
					}
					
					// Draw paints the clone, and the base symbol is hidden just below so it does
					// not show under the scaled clone; Reset makes it visible again.
					HydraSymbol pClonedSymbol = pSymbol.Clone();
					
					//--- make sure that the symbol animates.
					if(pSymbol.GetAnimatingTileMap().IsAnimating() || bShouldAllClonedSymbolsAnimate)
					{
						// A clone animates when its base was already animating, or for every clone
						// once SetShouldAllClonedSymbolsAnimate(true) has been called.
						pClonedSymbol.StartAnimation();
					}
					
					pSymbols_SymbolClones.Add(pClonedSymbol);
					pSymbol.SetVisibility(false);
					
					//--- add in a shadow sprite.
					PhantomSprite pShadowSprite = CreateShadowSprite(pSymbol);
					pSprites_SymbolShadows.Add(pShadowSprite);
					
					//--- add in an outline sprite.
					PhantomSprite pOutlineSprite = CreateOutlineSprite(pSymbol);
					pSprites_SymbolOutlines.Add(pOutlineSprite);
					
					//--- add in a void sprite.
					PhantomSprite pVoidSprite = CreateVoidSprite(pSymbol);
					// CreateVoidSprite returns an empty sprite rather than null when there is no
					// void texture, so one entry is added per clone and the void list stays
					// aligned with the others.
					if(pVoidSprite != null)
					{
						pSprites_SymbolVoids.Add(pVoidSprite);
					}
				}
			}
			
			// The lists are only appended to here, so Reset has to run before the next payline, or
			// the indices stop matching the new base list.
			BeginWinningSymbolScaling();
		}
		
		protected PhantomSprite CreateShadowSprite(HydraSymbol pSymbol)
		{
			PhantomSprite pOutputSprite;
			
			PhantomTexture shadowTexture = pTexture_Shadow;
			
			if(DoesSymbolHaveCustomShadowTexture(pSymbol))
			{
				shadowTexture = pTextures_CustomShadows[pSymbol.GetIndex()];
			}
			
			// With neither a shared nor a custom texture the sprite is built without one instead
			// of being left null, keeping exactly one shadow per clone.
			if(shadowTexture != null)
			{
				pOutputSprite = new PhantomSprite(shadowTexture);
			}
			else
			{
				pOutputSprite = new PhantomSprite();
			}
			
			return pOutputSprite;
		}
		
		protected PhantomSprite CreateOutlineSprite(HydraSymbol pSymbol)
		{
			PhantomSprite pOutputSprite;
			
			PhantomTexture outlineTexture = pTexture_Outline;
			
			if(DoesSymbolHaveCustomOutlineTexture(pSymbol))
			{
				outlineTexture = pTextures_CustomOutlines[pSymbol.GetIndex()];
			}
			
			if(outlineTexture != null)
			{
				pOutputSprite = new PhantomSprite(outlineTexture);
			}
			else
			{
				pOutputSprite = new PhantomSprite();
			}
			
			return pOutputSprite;
		}
		
		protected PhantomSprite CreateVoidSprite(HydraSymbol pSymbol)
		{
			// Without a shared void texture, custom void textures are not consulted and a sprite
			// with no texture is returned.
			if(pTexture_SymbolVoid == null)
			{
				return new PhantomSprite();
			}
			
			PhantomSprite pOutputSprite;
			
			PhantomTexture voidTexture = pTexture_SymbolVoid;
			
			if(DoesSymbolHaveCustomVoidTexture(pSymbol))
			{
				voidTexture = pTextures_CustomVoids[pSymbol.GetIndex()];
			}
			
			pOutputSprite = new PhantomSprite(voidTexture);
			
			return pOutputSprite;
		}

		protected bool DoesSymbolHaveCustomShadowTexture(HydraSymbol pSymbol)
		{
			return DoesElementExistInCustomTextures(pSymbol, pTextures_CustomShadows);
		}

		protected bool DoesSymbolHaveCustomOutlineTexture(HydraSymbol pSymbol)
		{
			return DoesElementExistInCustomTextures(pSymbol, pTextures_CustomOutlines);
		}

		protected bool DoesSymbolHaveCustomVoidTexture(HydraSymbol pSymbol)
		{
			return DoesElementExistInCustomTextures(pSymbol, pTextures_CustomVoids);
		}

		public override void Reset()
		{
			base.Reset();
			
			//--- clear out the sprites and symbols that we might have created.
			pSprites_SymbolOutlines.Clear();
			pSprites_SymbolShadows.Clear();
			pSprites_SymbolVoids.Clear();
			
			// Each clone's animation is stopped before the list is cleared.
			for(int ii = 0; ii < pSymbols_SymbolClones.Size(); ++ii)
			{
				pSymbols_SymbolClones[ii].StopAnimation();
			}
			
			pSymbols_SymbolClones.Clear();
			
			bSymbolShouldDrawOnSeperateLayer.Clear();
			
			//----------------------------//
			//--- reset the visibility of the symbols.
			if(pSymbols_SymbolBases != null)
			{
				// Shows every base symbol on the line again, including those past
				// winningSymbolCount that were never hidden.
				for(int ii = 0; ii < pSymbols_SymbolBases.Size(); ++ii)
				{
					pSymbols_SymbolBases[ii].SetVisibility(true);
				}
			}
		}
		
		protected void BeginWinningSymbolScaling()
		{
			float fTimeStamp = PhantomUtil.PhantomGetTimeMS();
			
			pSprite_WinningSymbolScale.ClearActionsQueue();
			pSprite_WinningSymbolScale.SetScale(1.0f);
			
			// Example: with fPaylineScaleTime 500 and fPaylineCycleRate 3000 at time t, the
			// scale-up from 1 to max starts at t and the scale-down starts at t + 2500, both
			// lasting 500, so one pulse fills one cycle.
			pSprite_WinningSymbolScale.QueueScale(fTimeStamp, 1.0f, fMaxSymbolScale, fPaylineScaleTime);
			
			fTimeStamp += fPaylineCycleRate - fPaylineScaleTime;
			
			pSprite_WinningSymbolScale.QueueScale(fTimeStamp, fMaxSymbolScale, 1.0f, fPaylineScaleTime);
			
			bShouldBeScaling = true;
		}

		public void SetPaylineCycleRate(float fCycle)
		{
			fPaylineCycleRate = fCycle;
		}
		
		public void SetShouldAllClonedSymbolsAnimate(bool bShouldAnimate)
		{
			bShouldAllClonedSymbolsAnimate = bShouldAnimate;
		}
		
		public void SetCustomShadowTextureForSymbol(HydraSymbol pSymbol, PhantomTexture shadowTexture)
		{
			int indexOfSymbol = pSymbol.GetIndex();
			
			// Grows the list to index + 1 entries by copying into a new null-filled list; e.g.
			// size 2 and index 4 give five entries, the first two kept, slots 2 and 3 null and
			// slot 4 set. The outline and void setters below grow their lists the same way.
			if(pTextures_CustomShadows.Size() < indexOfSymbol + 1)
			{
				PhantomArrayList< PhantomTexture > newTextureList = new PhantomArrayList<PhantomTexture>();
				
				for(int ii = 0; ii < indexOfSymbol + 1; ++ii)
				{
					newTextureList.Add(null);
				}
				
				for(int ii = 0; ii < pTextures_CustomShadows.Size(); ++ii)
				{
					newTextureList[ii] = pTextures_CustomShadows[ii];
				}
				
				pTextures_CustomShadows = newTextureList;
			}
			
			pTextures_CustomShadows[indexOfSymbol] = shadowTexture;
		}
		
		public void SetCustomOutlineTextureForSymbol(HydraSymbol pSymbol, PhantomTexture outlineTexture)
		{
			int indexOfSymbol = pSymbol.GetIndex();
			
			if(pTextures_CustomOutlines.Size() < indexOfSymbol + 1)
			{
				PhantomArrayList< PhantomTexture > newTextureList = new PhantomArrayList<PhantomTexture>();
				
				for(int ii = 0; ii < indexOfSymbol + 1; ++ii)
				{
					newTextureList.Add(null);
				}
				
				for(int ii = 0; ii < pTextures_CustomOutlines.Size(); ++ii)
				{
					newTextureList[ii] = pTextures_CustomOutlines[ii];
				}
				
				pTextures_CustomOutlines = newTextureList;
			}
			
			pTextures_CustomOutlines[indexOfSymbol] = outlineTexture;
		}
		
		public void SetCustomVoidTextureForSymbol(HydraSymbol pSymbol, PhantomTexture voidTexture)
		{
			int indexOfSymbol = pSymbol.GetIndex();
			
			if(pTextures_CustomVoids.Size() < indexOfSymbol + 1)
			{
				PhantomArrayList< PhantomTexture > newTextureList = new PhantomArrayList<PhantomTexture>();
				
				for(int ii = 0; ii < indexOfSymbol + 1; ++ii)
				{
					newTextureList.Add(null);
				}
				
				for(int ii = 0; ii < pTextures_CustomVoids.Size(); ++ii)
				{
					newTextureList[ii] = pTextures_CustomVoids[ii];
				}
				
				pTextures_CustomVoids = newTextureList;
			}
			
			pTextures_CustomVoids[indexOfSymbol] = voidTexture;
		}
		
		protected void AddTextureToArrayList(HydraSymbol pSymbol, PhantomArrayList< PhantomTexture> textureList, PhantomTexture texture)
		{
			int indexOfSymbol = pSymbol.GetIndex();
			
			if(textureList.Size() < indexOfSymbol + 1)
			{
				PhantomArrayList< PhantomTexture > newTextureList = new PhantomArrayList<PhantomTexture>();
				
				for(int ii = 0; ii < indexOfSymbol + 1; ++ii)
				{
					newTextureList.Add(null);
				}
				
				for(int ii = 0; ii < textureList.Size(); ++ii)
				{
					newTextureList[ii] = textureList[ii];
				}
				
				textureList = newTextureList;
			}
			
			textureList[indexOfSymbol] = texture;
		}
		
		protected bool DoesElementExistInCustomTextures(HydraSymbol pSymbol, PhantomArrayList< PhantomTexture> textureArrayList)
		{
			int indexOfSymbol = pSymbol.GetIndex();
			
			// A symbol counts as having a custom texture only when its index lies inside the list
			// and that entry is not null.
			if(indexOfSymbol < textureArrayList.Size() && textureArrayList[indexOfSymbol] != null)
			{
				return true;
			}
			
			return false;
		}
	}
}
