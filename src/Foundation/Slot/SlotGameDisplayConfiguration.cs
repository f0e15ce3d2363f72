/*
 * Supplies the layout answers for a slot machine screen as overridable defaults: most getters
 * return zero, a zero rectangle or a 0-to-1 rectangle. GetSymbolBoundingRect, GetLastVisibleRow,
 * GetReelClipRect and GetReelsAreaClipRect build their results from the overridable mid-position,
 * symbol size and row-count getters. A subclass that overrides those few gets matching rectangles
 * from the rest. Default centres sit at 0.5 and default full sizes are 1.
 */
using UnityEngine;


using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	public class SlotGameDisplayConfiguration
	{
		/// <summary>
		/// A shift added to the default mid position, stored by SetSymbolOffset and read through
		/// GetSymbolOffset, which subclasses may also override.
		/// </summary>
		protected PhantomPoint symbolOffset;
		
		public SlotGameDisplayConfiguration()
		{}
		
		public virtual PhantomRect GetNextPaychartRect()
		{
			return new PhantomRect( 0f, 0f, 0f, 0f );
		}
		
		public virtual PhantomRect GetPreviousPaychartRect()
		{
			return new PhantomRect( 0f, 0f, 0f, 0f );
		}
		
		public virtual PhantomRect GetClosePaychartRect()
		{
			return new PhantomRect( 0f, 0f, 0f, 0f );
		}
		
		public virtual PhantomRect GetPaychartExtractRect()
		{
			return new PhantomRect( 0f, 0f, 1f, 1f );
		}
		
		public virtual PhantomRect GetPayGlassDrawRect()
		{
			return new PhantomRect( 0f, 0f, 1f, 1f );
		}
		
		public virtual PhantomPoint GetSymbolMidPosition( int reel, int row )
		{
			// The default ignores reel and row, so every symbol shares one centre.
			return new PhantomPoint( 0.5f + GetSymbolOffset().x, 0.5f + GetSymbolOffset().y );
		}
		
		public virtual float GetSymbolWidth()
		{
			return 0f;
		}
		
		public virtual float GetSymbolHeight()
		{
			return 0f;
		}
		
		public virtual float GetSymbolWidthInPixels()
		{
			return 0f;
		}
		
		public virtual float GetSymbolHeightInPixels()
		{
			return 0f;
		}

		public virtual float GetPayboxWidth()
		{
			return 0f;
		}
		
		public virtual float GetPayboxHeight()
		{
			return 0f;
		}
		
		public virtual float GetPaylineThickness()
		{
			return 0.013020833f;
		}
		
		public virtual float GetReelSpinSpeed()
		{
			return 0.00355f;
		}
		
		public virtual float GetReelBounceSpeed()
		{
			return 0.00015f;
		}
		
		public virtual int GetSlotRowCount()
		{
			return 0;
		}
		
		public virtual float GetReelBounceHeight( int iCurrentBounce )
		{
			return 0f;
		}
		
		public virtual int GetSlotAdjustCount()
		{
			// Defaults to the row count unless overridden.
			return GetSlotRowCount();
		}
		
		public virtual void SetSymbolOffset( PhantomPoint p )
		{
			symbolOffset = p;
		}
		
		public virtual PhantomPoint GetSymbolOffset()
		{
			return symbolOffset;
		}
		
		public virtual PhantomRect GetSymbolBoundingRect( int reel, int row )
		{
			// Centres a symbol-sized rectangle on the mid position: centre (0.5, 0.5) with size
			// 0.2 by 0.1 gives x 0.4 and y 0.45.
			PhantomRect rect = new PhantomRect();
			PhantomPoint midPoint = GetSymbolMidPosition( reel, row );
			float width = GetSymbolWidth();
			float height = GetSymbolHeight();
			rect.x = midPoint.x - width / 2f;
			rect.y = midPoint.y - height / 2f;
			rect.w = width;
			rect.h = height;
			return rect;
		}
		
		public virtual int GetFirstVisibleRow( int reel )
		{
			return 1;
		}
		
		public virtual int GetLastVisibleRow( int reel )
		{
			// With the defaults, rows 1 to 3 are visible, since 1 + 3 - 1 = 3.
			return ( GetFirstVisibleRow( reel ) + GetVisibleRowCount( reel ) - 1 );
		}
		
		public virtual int GetVisibleRowCount( int reel )
		{
			return 3;
		}
		
		public virtual PhantomRect GetReelClipRect( int reel )
		{
			// Spans from the centre of row 1 to the centre of the last counted row, widened by
			// half a symbol on every side, so it encloses every visible symbol of the reel.
			int rows = GetVisibleRowCount( reel );
			PhantomPoint topLeft = GetSymbolMidPosition( reel, 1 );
			PhantomPoint bottomRight = GetSymbolMidPosition( reel, rows );
			topLeft.x -= GetSymbolWidth() / 2f;
			topLeft.y -= GetSymbolHeight() / 2f;
			bottomRight.x += GetSymbolWidth() / 2f;
			bottomRight.y += GetSymbolHeight() / 2f;
			
			PhantomRect retRect = new PhantomRect( topLeft.x, topLeft.y, bottomRight.x - topLeft.x, bottomRight.y - topLeft.y );
			
			return retRect;
		}
		
		public virtual PhantomRect GetReelsAreaClipRect()
		{
			// Reels 0 and 4 give the corners, so the area covers reels 0 through 4 using reel 0's
			// row count.
			int rows = GetVisibleRowCount( 0 );
			PhantomPoint topLeft = GetSymbolMidPosition( 0, 1 );
			PhantomPoint bottomRight = GetSymbolMidPosition( 4, rows );
			topLeft.x -= GetSymbolWidth() / 2f;
			topLeft.y -= GetSymbolHeight() / 2f;
			bottomRight.x += GetSymbolWidth() / 2f;
			bottomRight.y += GetSymbolHeight() / 2f;
			
			PhantomRect retRect = new PhantomRect( topLeft.x, topLeft.y, bottomRight.x - topLeft.x, bottomRight.y - topLeft.y );
			
			return retRect;
		}
		
		public virtual PhantomPoint GetReelPlateMidCoord()
		{
			return new PhantomPoint( 0.5f, 0.5f );
		}
		
		public virtual float GetReelPlateRenderWidth()
		{
			return 1f;
		}
		
		public virtual float GetReelPlateRenderHeight()
		{
			return 1f;
		}
		
		public virtual int GetCanvasWidth()
		{
			return 0;
		}
		
		public virtual int GetCanvasHeight()
		{
			return 0;
		}
	}
}
