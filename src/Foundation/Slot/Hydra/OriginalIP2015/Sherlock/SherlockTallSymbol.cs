/*
 * Plays one animation that spans several stacked reel positions, where each position holds a
 * symbol id listed in an ordered array. AnimateSymbol takes a winning symbol, finds its index in
 * that array and shifts the sprite so its centre lies on the middle of the span. It then makes the
 * sprite visible and starts playback. Each frame, Update and then Draw are called, and the clip
 * rectangle is applied around Draw unless the clipping check has switched it off.
 */
using RENNOTIA.Phantom;

//*************************************************************************************************
// namespace
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.Sherlock
{
  public class SherlockTallSymbol
  {
    private AnimatingTileMap animTilemap_SymbolAnim;
    private PhantomSprite pSprite_SymbolAnimation;

    /// <summary>
    /// Ordered symbol ids, where the array index is that piece's position within the tall
    /// animation. The array is shared by reference with clones and with GetSymbolsToTurnInvisible
    /// callers.
    /// </summary>
    private int[] pSymbolsOfInterestArray;

    /// <summary>
    /// This starts at zero, so SetMidPosition leaves the y position unchanged until a height is
    /// set.
    /// </summary>
    private float fHeightOfSymbolSpot;

    private bool bAnimateOnSecondLayer;

    PhantomRect pRect_ClipRect = new PhantomRect(0.0f, 0.0f, 1.0f, 1.0f);
    bool bUseClipRect = true;

    public SherlockTallSymbol( AnimatingTileMap anim_Symbol, int[] pSymbols)
    {
      animTilemap_SymbolAnim = anim_Symbol.Clone();

      pSprite_SymbolAnimation = new PhantomSprite();
      pSprite_SymbolAnimation.CreateFromAnimatingTileMap(anim_Symbol);
      // The sprite stays invisible until AnimateSymbol raises the fade level to 1.
      pSprite_SymbolAnimation.SetFadeLevel(0.0f);

      pSymbolsOfInterestArray = pSymbols;
    }

    public SherlockTallSymbol Clone()
    {
      // The new object builds a fresh sprite, so scales set on this sprite are not copied and must
      // be set again on the clone.
      return new SherlockTallSymbol(animTilemap_SymbolAnim, pSymbolsOfInterestArray) 
      { 
        fHeightOfSymbolSpot = fHeightOfSymbolSpot, 
        pRect_ClipRect = pRect_ClipRect, 
        bUseClipRect = bUseClipRect,
        bAnimateOnSecondLayer = bAnimateOnSecondLayer 
      };
    }

    public void SetXScale(float xScale)
    {
      pSprite_SymbolAnimation.SetXScale(xScale);
    }

    public void SetYScale(float yScale)
    {
      pSprite_SymbolAnimation.SetYScale(yScale);
    }

    public void SetScale(float scale)
    {
      pSprite_SymbolAnimation.SetScale(scale);
    }

    public void SetAnimateOnSecondLayer(bool bSecondLayer)
    {
      bAnimateOnSecondLayer = bSecondLayer;
    }

    public bool DoesThisSymbolAnimateOnSecondLayer()
    {
      return bAnimateOnSecondLayer;
    }

    public bool DoesThisSymbolHaveAMultipleTallAnimation(int iSymbol)
    {
      for (int symbolIndex = 0; symbolIndex < pSymbolsOfInterestArray.Length; symbolIndex++)
      {
        if (pSymbolsOfInterestArray[symbolIndex] == iSymbol)
        {
          return true;
        }
      }

      return false;
    }

    public int[] GetSymbolsToTurnInvisible()
    {
      return pSymbolsOfInterestArray;
    }

    public void SetHeightOfSymbolSpot(float fHeight)
    {
      fHeightOfSymbolSpot = fHeight;
    }

    public void SetClipRect(PhantomRect pRect)
    {
      pRect_ClipRect = pRect;
    }

    public void TheoreticallyPossiblyConsiderMaybeHypotheticallyTurningOffClipRectDependingOnSomeVariablesAndOtherFactors(int iSymbol, int iRow, int iNumberOfVisibleRows)
    {
      // This stays at -1 when the symbol is not listed, and in that case the clip flag is left
      // unchanged.
      int iArrayIndex = -1;

      // When the animation is taller than the visible rows, the clip flag is left as it was.
      if (pSymbolsOfInterestArray.Length > iNumberOfVisibleRows) return;

      for (int symbolIndex = 0; symbolIndex < pSymbolsOfInterestArray.Length; symbolIndex++)
      {
        if (iSymbol == pSymbolsOfInterestArray[symbolIndex])
        {
          iArrayIndex = symbolIndex;
          break;
        }
      }

      if (iArrayIndex > -1)
      {

        // Example with 3 ids and 3 visible rows: index 0 on row 1 is not above, because 0 < 1, and
        // not below, because (3-0)-(3-1)=1 is not > 1, so clipping turns off. Index 0 on row 0
        // counts as above, so clipping stays on.
        if (!DoesAnimationExtendAboveReel(iArrayIndex, iRow) && !DoesAnimationExtendBelowReel(iArrayIndex, iRow, iNumberOfVisibleRows))
        {
          // Clipping is turned back on when a later position overhangs, and Clone copies the flag.
          bUseClipRect = false;
        }
        else
        {
          bUseClipRect = true;
        }

      }
     
    }

    private bool DoesAnimationExtendBelowReel(int iArrayIndex, int iRow, int iVisibleRowCount)
    {
      int iOffset = (iVisibleRowCount - iRow);

      if (((pSymbolsOfInterestArray.Length - iArrayIndex) - iOffset)  > 1)
      {
        return true; 
      }

      return false;
    }

    private bool DoesAnimationExtendAboveReel(int iArrayIndex, int iRow)
    {
      if (iArrayIndex < iRow)
      { 
        return false;
      }

      return true;
    }

    public void Update()
    {
      pSprite_SymbolAnimation.Update();
    }

    public void Draw()
    {
      // When the flag is set, SetClipRect and UnSetClipRect must stay paired around the sprite's
      // draw.
      if (bUseClipRect)
      {
        DrawUtils.SetClipRect(pRect_ClipRect);
      }

      pSprite_SymbolAnimation.Draw();

      if (bUseClipRect)
      {
        DrawUtils.UnSetClipRect();
      }
    }

    public void AnimateSymbol(HydraSymbol pSymbol_WinningSymbol)
    {
      for (int symbolIndex = 0; symbolIndex < pSymbolsOfInterestArray.Length; symbolIndex++)
      {
        // The loop does not break, so when an id appears more than once the last match sets the
        // position. With no match, the animation still starts at its current position.
        if (pSymbol_WinningSymbol.GetIndex() == pSymbolsOfInterestArray[symbolIndex])
        {
          SetMidPosition(pSymbol_WinningSymbol, symbolIndex);
        }
      }

      pSprite_SymbolAnimation.SetCurrentTile(0);
      pSprite_SymbolAnimation.SetFadeLevel(1.0f);
      pSprite_SymbolAnimation.QueueStartAnimation(PhantomUtil.PhantomGetTimeMS());
    }

    private void SetMidPosition(HydraSymbol pSymbol, int iSymbolArrayIndex)
    {
      int iNumSymbols = pSymbolsOfInterestArray.Length;
      int iSymbolOffsetToMiddle = iNumSymbols - 1;
      // Example with 3 ids: the middle is 1.0, so index 0 moves +1 spot height in y, index 2 moves
      // −1, and index 1 stays put.
      float fArrayIndexToMiddleArrayIndex = iSymbolOffsetToMiddle / 2.0f;
      float fNumberOfPxToMoveSprite = fArrayIndexToMiddleArrayIndex - iSymbolArrayIndex;
      PhantomPoint pPoint = new PhantomPoint(pSymbol.GetMidPosition().x, pSymbol.GetMidPosition().y + fNumberOfPxToMoveSprite * fHeightOfSymbolSpot);

      pSprite_SymbolAnimation.SetMidPosition(pPoint);
    }
  }
}
