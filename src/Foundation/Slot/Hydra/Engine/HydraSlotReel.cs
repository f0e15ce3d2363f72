using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One reel of a Hydra reel set: a strip of symbol image indices and a clone of the symbol in
	/// each cell. Rows 1 to the visible rows are on screen; row 0 is the one above and the last row
	/// the one below. The reel's stop is the strip position shown in row 1.
	/// </summary>
	public class HydraSlotReel
	{
		public int iFinalReelStop;
		public int iMaxReelStop;
		public float fCurrentYOffset;
		public bool bHasMadeReelAdjustment;

		private int iReelIndex;
		private HydraSymbol[] pSymbols;
		private int[] iReelStrip;
		private int iVisibleRows;
		private PhantomRect rectClip;
		private HydraSymbol[] pCells;
		private PhantomSample pSampleReelStop;
		private bool bSpinning;
		private bool bStopping;
		private float fStopTime;
		private float fSpinSpeed = 0.004f;
		private bool bVisible = true;

		public HydraSlotReel(int reelIndex, HydraSymbol[] symbols, int[] reelStrip, int visibleRows, PhantomRect clipRect)
		{
			iReelIndex = reelIndex;
			pSymbols = symbols;
			iReelStrip = reelStrip;
			iMaxReelStop = reelStrip.Length;
			iVisibleRows = visibleRows;
			rectClip = clipRect;
			pCells = new HydraSymbol[visibleRows + 2];
			SetReelPosition(0);
		}

		public void SetReelStopSound(PhantomSample sample) { pSampleReelStop = sample; }
		public bool IsSpinning() { return bSpinning; }
		public bool IsDoneSpinning() { return !bSpinning; }
		public int GetReelIndex() { return iReelIndex; }
		public int GetNumberOfVisibleRows() { return iVisibleRows; }
		public PhantomRect GetClipRect() { return rectClip; }
		public HydraSymbol GetReelSymbol(int row) { return pCells[row]; }
		public HydraSymbol GetHydraSymbolOnRow(int row) { return pCells[row]; }

		/// <summary>
		/// The strip position shown in a row.
		/// </summary>
		public int GetReelPositionWithOffset(int row)
		{
			return iFinalReelStop + row - 1;
		}

		public void SetVisible()
		{
			bVisible = true;
		}

		public virtual int GetSymbolIDAtReelStop(int stop)
		{
			return iReelStrip[((stop % iMaxReelStop) + iMaxReelStop) % iMaxReelStop];
		}

		/// <summary>
		/// The symbol that the strip would show in row (0 above the reel, visible rows + 1 below).
		/// </summary>
		public int GetSymbolIndexOffReelStrip(int row)
		{
			return GetSymbolIDAtReelStop(iFinalReelStop + row - 1);
		}

		/// <summary>
		/// The screen mid point of a row: the clip rectangle split into the visible rows.
		/// </summary>
		public PhantomPoint GetRowMidPosition(int row)
		{
			float rowHeight = rectClip.h / iVisibleRows;
			return new PhantomPoint(rectClip.x + rectClip.w * 0.5f, rectClip.y + rowHeight * (row - 0.5f));
		}

		public void SetReelPosition(int stop)
		{
			iFinalReelStop = ((stop % iMaxReelStop) + iMaxReelStop) % iMaxReelStop;
			fCurrentYOffset = 0f;
			for (int row = 0; row < pCells.Length; row++)
			{
				SetSymbolType(row, GetSymbolIndexOffReelStrip(row));
			}
		}

		public void SetSymbolType(int row, int symbol)
		{
			pCells[row] = pSymbols[symbol].Clone();
			pCells[row].SetMidPosition(GetRowMidPosition(row));
		}

		/// <summary>
		/// A stop that lands the symbol in the middle visible row, picked at random among the
		/// places the strip holds it (the current stop when the strip has none).
		/// </summary>
		public int GetRandomReelStopForDesiredLandingSymbol(int symbol)
		{
			PhantomArrayList<int> stops = new PhantomArrayList<int>();
			for (int i = 0; i < iMaxReelStop; i++)
			{
				if (iReelStrip[i] == symbol)
				{
					stops.Add((i - (iVisibleRows + 1) / 2 + 1 + iMaxReelStop) % iMaxReelStop);
				}
			}
			return stops.Size() == 0 ? iFinalReelStop : stops[Random.Range(0, stops.Size())];
		}

		/// <summary>
		/// Starts the reel scrolling towards its final stop, which it shows once stopped.
		/// </summary>
		public void Spin(int finalStop)
		{
			iFinalReelStop = ((finalStop % iMaxReelStop) + iMaxReelStop) % iMaxReelStop;
			bSpinning = true;
			bStopping = false;
			bHasMadeReelAdjustment = false;
		}

		public void Stop(float delayMS)
		{
			if (bSpinning && !bStopping)
			{
				bStopping = true;
				fStopTime = PhantomUtil.PhantomGetTimeMS() + delayMS;
			}
		}

		/// <summary>
		/// Advances the spin; true in the frame that the reel lands.
		/// </summary>
		public bool Update()
		{
			for (int row = 0; row < pCells.Length; row++)
			{
				pCells[row].Update();
			}
			if (!bSpinning)
			{
				return false;
			}
			fCurrentYOffset = (fCurrentYOffset + fSpinSpeed * Time.deltaTime * 1000f) % (rectClip.h / iVisibleRows);
			if (!bStopping || PhantomUtil.PhantomGetTimeMS() < fStopTime)
			{
				return false;
			}
			bSpinning = false;
			bStopping = false;
			SetReelPosition(iFinalReelStop);
			if (pSampleReelStop != null)
			{
				pSampleReelStop.Play();
			}
			return true;
		}

		public void Draw()
		{
			if (!bVisible)
			{
				return;
			}
			DrawUtils.SetClipRect(rectClip);
			for (int row = 0; row < pCells.Length; row++)
			{
				pCells[row].Draw(null);
			}
			DrawUtils.UnSetClipRect();
		}
	}
}
