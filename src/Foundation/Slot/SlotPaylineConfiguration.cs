/*
 * Holds payline data that a subclass provides: the constructor calls three virtual hooks to fill
 * the row-per-reel shape table, the colors and the offsets, and the base hooks fill nothing.
 * Because the hooks run from the base constructor, an override runs before the subclass
 * constructor body. The accessors read these tables, falling back to defaults for out-of-range
 * paylines in GetRowForPaylineShape and GetPaylineColor.
 */
using UnityEngine;


using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot
{
	public class SlotPaylineConfiguration
	{
		protected int[ , ] paylineShapes;
		/// <summary>
		/// Filled only by a subclass; GetPaylineShapeForMathModel returns the stored inner array
		/// itself, so a caller that writes to it changes this table.
		/// </summary>
		protected int[ ][ ] paylineShapesZeroBased;
		protected PhantomArrayList<PhantomColor> paylineColors = new PhantomArrayList<PhantomColor>( );
		protected float[] paylineOffsets;
		
		public SlotPaylineConfiguration()
		{
			InitPaylineShapes();
			InitPaylineColors();
			InitPaylineOffsets();
		}
		
		public virtual void InitPaylineShapes()
		{}
		
		public virtual void InitPaylineColors()
		{}
		
		public virtual void InitPaylineOffsets()
		{}
		
		public virtual PhantomColor GetScatterPayboxColor()
		{
			return new PhantomColor( 0.98f, 0.0f, 0.482f, 1.0f );
		}
		
		public virtual PhantomColor GetBonusPayboxColor()
		{
			return new PhantomColor( 0.992f, 0.549f, 0.0f, 1.0f );
		}
		
		public int GetRowForPaylineShape( int payline, int reel )
		{
			if ( payline >= 0 && payline < GetNumberOfPaylines() )
			{
				// Out-of-range paylines get row 1, which includes every payline while
				// GetNumberOfPaylines returns 0; the reel index is not range-checked.
				return ( paylineShapes[ payline, reel ] );
			}
			else
			{
				return ( 1 );
			}
		}
		
		public PhantomColor GetPaylineColor( int payline )
		{
			if ( payline >= 0 && payline < paylineColors.Size() )
			{
				return paylineColors[ payline ];
			}
			// Opaque black for a payline without a color.
			return new PhantomColor( 0f, 0f, 0f, 1f );
		}
		
		public float GetPaylineOffset( int payline )
		{
			return paylineOffsets[ payline ];
		}
		
		
		public virtual int GetNumberOfPaylines()
		{
			return 0;
		}
		
		/// <summary>
		/// Each payline's row on each reel, as the reels number them.
		/// </summary>
		public int[][] GetPaylineShapes()
		{
			// Sized by GetNumberOfPaylines and the table's second dimension, and filled by
			// copying, so callers cannot alter paylineShapes through the result.
			int[][] shapes = new int[ GetNumberOfPaylines() ][];
			for ( int payline = 0; payline < shapes.Length; payline++ )
			{
				shapes[ payline ] = new int[ paylineShapes.GetLength( 1 ) ];
				for ( int reel = 0; reel < shapes[ payline ].Length; reel++ )
				{
					shapes[ payline ][ reel ] = paylineShapes[ payline, reel ];
				}
			}
			return shapes;
		}
		
		public PhantomColor[] GetPaylineColors()
		{
			PhantomColor[] colors = new PhantomColor[ paylineColors.Size() ];
			for ( int i = 0; i < colors.Length; i++ )
			{
				colors[ i ] = paylineColors[ i ];
			}
			return colors;
		}
		
		public int[] GetPaylineShapeForMathModel( int payline )
		{
			return paylineShapesZeroBased[ payline ];
		}
	}
}
