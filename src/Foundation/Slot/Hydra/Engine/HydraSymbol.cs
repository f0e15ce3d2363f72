/*
 * Models one slot symbol as a template plus per-cell clones. The template keeps the art, size, pay
 * table and wild, scatter, bonus and multiplier settings. Each clone gets its own animation,
 * render transform and overlay list, so a cell can be placed, animated and drawn on its own. A
 * cell is placed with SetMidPosition; Update then steps the animation only while it is started,
 * and Draw shows either the running frame or the start frame.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One symbol of a Hydra game: its image index, its art, and how it pays. The reels hold a clone
	/// of a symbol for each visible cell.
	/// A wild stands in for the symbols that allow substitution; a scatter pays anywhere on the
	/// reels; a bonus symbol only triggers.
	/// </summary>
	public class HydraSymbol
	{
		private int iIndex;
		private AnimatingTileMap pAnim;
		private float fWidth;
		private float fHeight;
		private PhantomPoint pMidPosition;
		private RenderTransform pRenderTransform = new RenderTransform();
		private bool bVisible = true;
		private bool bAnimating;
		/// <summary>
		/// Starts empty, so GetSymbolPay returns 0 for every count until SetSymbolPay is called.
		/// </summary>
		private int[] iPays = new int[0];
		private int iRank;
		private bool bIsWild;
		/// <summary>
		/// True by default: a symbol lets wilds stand in for it unless SetWildBehavior turns that
		/// off.
		/// </summary>
		private bool bWildsSubstitute = true;
		private int iPaylineMultiplier = 1;
		private bool bPaylineMultiplierEnabled;
		private int iWildOnlyMultiplier = 1;
		private bool bWildOnlyMultiplierEnabled;
		private bool bIsScatter;
		private bool bIsBonus;
		private bool bRenderWhenStatic = true;
		private bool bRenderWhenAnimating = true;
		private PhantomArrayList<int> iTallSymbolPieces = new PhantomArrayList<int>();
		private PhantomArrayList<PhantomSprite> pOverlaySprites = new PhantomArrayList<PhantomSprite>();

		public HydraSymbol(int index, AnimatingTileMap anim, float width, float height)
		{
			iIndex = index;
			pAnim = anim;
			fWidth = width;
			fHeight = height;
		}

		public HydraSymbol Clone()
		{
			// MemberwiseClone copies every field shallowly, so the pay array and the tall-piece
			// list stay shared between the template and all its clones; the next lines replace the
			// fields that each cell must own.
			HydraSymbol copy = (HydraSymbol)MemberwiseClone();
			copy.pAnim = pAnim != null ? pAnim.Clone() : null;
			copy.pRenderTransform = new RenderTransform(pRenderTransform);
			// A clone starts with no overlay sprites, whatever the template holds.
			copy.pOverlaySprites = new PhantomArrayList<PhantomSprite>();
			return copy;
		}

		public int GetIndex() { return iIndex; }
		public PhantomPoint GetMidPosition() { return pMidPosition; }
		public void SetMidPosition(PhantomPoint mid) { pMidPosition = mid; }
		public float GetSymbolWidth() { return fWidth; }
		public float GetSymbolHeight() { return fHeight; }
		public RenderTransform GetRenderTransform() { return pRenderTransform; }
		public AnimatingTileMap GetAnimatingTileMap() { return pAnim; }
		public bool GetAnimationEnabled() { return bAnimating; }
		public void SetVisibility(bool visible) { bVisible = visible; }

		public void StartAnimation()
		{
			bAnimating = true;
			if (pAnim != null)
			{
				pAnim.StartAnimating();
			}
		}

		public void StopAnimation()
		{
			bAnimating = false;
			if (pAnim != null)
			{
				pAnim.StopAnimating();
			}
		}

		public void Update()
		{
			if (bAnimating && pAnim != null)
			{
				pAnim.Update();
			}
		}

		public void Draw(RenderTransform transform)
		{
			// Hidden symbols, symbols without art, and symbols whose render flag for the current
			// state is off draw nothing; for example, SetRenderBehavior(false, true) shows the
			// symbol only while it animates.
			if (!bVisible || pAnim == null || (bAnimating ? !bRenderWhenAnimating : !bRenderWhenStatic))
			{
				return;
			}
			// A stopped symbol shows its start frame and an animating one its current frame; a
			// null transform falls back to the symbol's own.
			pAnim.DrawMid(pMidPosition.x, pMidPosition.y, bAnimating ? pAnim.GetCurrentFrame() : pAnim.GetStartFrame(), new PhantomRect(0f, 0f, 1f, 1f), transform ?? pRenderTransform);
		}

		/// <summary>
		/// The array reference is stored rather than copied, so later edits to that array change
		/// the pays this symbol reports.
		/// </summary>
		public void SetSymbolPay(int[] pays) { iPays = pays; }

		/// <summary>
		/// The pay of count of this symbol in a win: entry count - 1 (0 where the table stops short).
		/// </summary>
		public int GetSymbolPay(int count) { return count > 0 && count <= iPays.Length ? iPays[count - 1] : 0; }
		public void SetSymbolRank(int rank) { iRank = rank; }
		public int GetSymbolRank() { return iRank; }

		public void SetWildBehavior(bool isWild, bool wildsSubstitute)
		{
			bIsWild = isWild;
			bWildsSubstitute = wildsSubstitute;
		}

		public bool IsWild() { return bIsWild; }
		public bool CanWildsSubstitute() { return bWildsSubstitute; }

		public void SetPaylineMultiplierBehavior(int multiplier, bool enabled)
		{
			iPaylineMultiplier = multiplier;
			bPaylineMultiplierEnabled = enabled;
		}

		/// <summary>
		/// A disabled multiplier reads as 1, so it can be multiplied into a pay without a check:
		/// SetPaylineMultiplierBehavior(3, false) gives 1, and (3, true) gives 3.
		/// </summary>
		public int GetPaylineMultiplier() { return bPaylineMultiplierEnabled ? iPaylineMultiplier : 1; }

		public void SetWildOnlyMultiplierBehavior(int multiplier, bool enabled)
		{
			iWildOnlyMultiplier = multiplier;
			bWildOnlyMultiplierEnabled = enabled;
		}

		public int GetWildOnlyMultiplier() { return bWildOnlyMultiplierEnabled ? iWildOnlyMultiplier : 1; }
		public void SetIsScatterSymbol(bool scatter) { bIsScatter = scatter; }
		public bool IsScatterSymbol() { return bIsScatter; }
		public void SetIsBonusSymbol(bool bonus) { bIsBonus = bonus; }
		public bool IsBonusSymbol() { return bIsBonus; }

		public void SetRenderBehavior(bool renderWhenStatic, bool renderWhenAnimating)
		{
			bRenderWhenStatic = renderWhenStatic;
			bRenderWhenAnimating = renderWhenAnimating;
		}

		public void AddTallSymbolPiece(int piece) { iTallSymbolPieces.Add(piece); }
		public PhantomArrayList<PhantomSprite> GetOverlayPersistentAnimationSprites() { return pOverlaySprites; }
		public void AddOverlayPersistentAnimationSprite(PhantomSprite sprite) { pOverlaySprites.Add(sprite); }
	}
}
