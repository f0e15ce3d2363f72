/*
 * Lays out the 25 paylines that reel sets draw and score: a table of rows per reel, a zero-based
 * copy of it, one colour per line and an offset per line. GetNumberOfPaylines sizes the copy and
 * the offsets, so the table, the colour list and that count have to agree.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
	/// <summary>
	/// BettyBoop's 25 paylines over 5 reels of 3 rows (rows 1 to 3 from the top), each in its own
	/// colour.
	/// </summary>
	public class PaylineConfiguration_25Lines_BettyBoop : SlotPaylineConfiguration
	{
		public override void InitPaylineShapes()
		{
			paylineShapes = new int[,]
			{
				{ 2, 2, 2, 2, 2 },
				{ 1, 1, 1, 1, 1 },
				{ 3, 3, 3, 3, 3 },
				{ 1, 2, 3, 2, 1 },
				{ 3, 2, 1, 2, 3 },
				{ 1, 1, 2, 1, 1 },
				{ 3, 3, 2, 3, 3 },
				{ 2, 3, 3, 3, 2 },
				{ 2, 1, 1, 1, 2 },
				{ 2, 1, 2, 1, 2 },
				{ 2, 3, 2, 3, 2 },
				{ 1, 2, 1, 2, 1 },
				{ 3, 2, 3, 2, 3 },
				{ 2, 2, 1, 2, 2 },
				{ 2, 2, 3, 2, 2 },
				{ 1, 2, 2, 2, 1 },
				{ 3, 2, 2, 2, 3 },
				{ 1, 3, 1, 3, 1 },
				{ 3, 1, 3, 1, 3 },
				{ 1, 3, 3, 3, 1 },
				{ 3, 1, 1, 1, 3 },
				{ 2, 1, 3, 1, 2 },
				{ 2, 3, 1, 3, 2 },
				{ 1, 1, 3, 1, 1 },
				{ 3, 3, 1, 3, 3 }
			};
			// Subtracts 1 from each cell, so { 1, 2, 3, 2, 1 } becomes { 0, 1, 2, 1, 0 }; the
			// count returned must not exceed the table's 25 rows.
			paylineShapesZeroBased = new int[GetNumberOfPaylines()][];
			for (int i = 0; i < GetNumberOfPaylines(); i++)
			{
				paylineShapesZeroBased[i] = new int[5];
				for (int reel = 0; reel < 5; reel++)
				{
					paylineShapesZeroBased[i][reel] = paylineShapes[i, reel] - 1;
				}
			}
		}

		public override void InitPaylineColors()
		{
			// The colours go in payline order and walk round the hue circle from red through
			// yellow, green, cyan, blue and magenta back toward red. On most steps one channel
			// moves by 0.216 between 0.1 and 1.0.
			paylineColors.Add(new PhantomColor(1.000f, 0.100f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(1.000f, 0.316f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(1.000f, 0.532f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(1.000f, 0.748f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(1.000f, 0.964f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(0.820f, 1.000f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(0.604f, 1.000f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(0.388f, 1.000f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(0.172f, 1.000f, 0.100f, 1f));
			paylineColors.Add(new PhantomColor(0.100f, 1.000f, 0.244f, 1f));
			paylineColors.Add(new PhantomColor(0.100f, 1.000f, 0.460f, 1f));
			paylineColors.Add(new PhantomColor(0.100f, 1.000f, 0.676f, 1f));
			paylineColors.Add(new PhantomColor(0.100f, 1.000f, 0.892f, 1f));
			paylineColors.Add(new PhantomColor(0.100f, 0.892f, 1.000f, 1f));
			paylineColors.Add(new PhantomColor(0.100f, 0.676f, 1.000f, 1f));
			paylineColors.Add(new PhantomColor(0.100f, 0.460f, 1.000f, 1f));
			paylineColors.Add(new PhantomColor(0.100f, 0.244f, 1.000f, 1f));
			paylineColors.Add(new PhantomColor(0.172f, 0.100f, 1.000f, 1f));
			paylineColors.Add(new PhantomColor(0.388f, 0.100f, 1.000f, 1f));
			paylineColors.Add(new PhantomColor(0.604f, 0.100f, 1.000f, 1f));
			paylineColors.Add(new PhantomColor(0.820f, 0.100f, 1.000f, 1f));
			paylineColors.Add(new PhantomColor(1.000f, 0.100f, 0.964f, 1f));
			paylineColors.Add(new PhantomColor(1.000f, 0.100f, 0.748f, 1f));
			paylineColors.Add(new PhantomColor(1.000f, 0.100f, 0.532f, 1f));
			paylineColors.Add(new PhantomColor(1.000f, 0.100f, 0.316f, 1f));
		}

		public override void InitPaylineOffsets()
		{
			// A fresh float array, so every line's offset starts at 0, with one entry per payline.
			paylineOffsets = new float[GetNumberOfPaylines()];
		}

		public override int GetNumberOfPaylines()
		{
			return 25;
		}
	}
}
