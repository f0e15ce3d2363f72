using System.Collections.Generic;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A math model named by keys into its math text: a reel set's strips for each key of
	/// sReelProbKeys (in order), the free spins by count of the main game (first key of sFSKeys)
	/// and of free spins (second), and the value and weight tables of sValueKeys and sWeightKeys.
	/// ResetReelProbs runs before each spin.
	/// </summary>
	public class HydraPhantomMathModel : PhantomMathModel
	{
		protected PhantomArrayList<string> sReelProbKeys = new PhantomArrayList<string>();
		protected PhantomArrayList<string> sFSKeys = new PhantomArrayList<string>();
		protected PhantomArrayList<string> sValueKeys = new PhantomArrayList<string>();
		protected PhantomArrayList<string> sWeightKeys = new PhantomArrayList<string>();
		private Dictionary<string, PhantomArrayList<int>> valueTables = new Dictionary<string, PhantomArrayList<int>>();
		private Dictionary<string, PhantomWeightTable> weightTables = new Dictionary<string, PhantomWeightTable>();
		private int[] nRetriggerFreeSpins = new int[0];

		public override void InitMathVars()
		{
			iReelProbs = new int[sReelProbKeys.Size()][][];
			base.InitMathVars();
		}

		protected override void CreateReelProbs()
		{
			for (int i = 0; i < sReelProbKeys.Size(); i++)
			{
				iReelProbs[i] = mathLoader.GetReelProbs(sReelProbKeys[i]);
			}
		}

		public override void InitValueTables()
		{
			foreach (string key in sValueKeys)
			{
				valueTables[key] = mathLoader.GetValueTable(key);
			}
			for (int i = 0; i < sFSKeys.Size(); i++)
			{
				PhantomArrayList<int> table = mathLoader.GetValueTable(sFSKeys[i]);
				int[] counts = new int[table.Size()];
				for (int j = 0; j < counts.Length; j++)
				{
					counts[j] = table[j];
				}
				if (i == 0)
				{
					nFreeSpins = counts;
				}
				else
				{
					nRetriggerFreeSpins = counts;
				}
			}
		}

		public override void InitWeightTables()
		{
			foreach (string key in sWeightKeys)
			{
				weightTables[key] = mathLoader.GetWeightTable(key);
			}
		}

		public PhantomWeightTable GetWeightTable(string key)
		{
			return weightTables[key];
		}

		public int GetArrayListValueAt(string key, int index)
		{
			return valueTables[key][index];
		}

		public override int GetNumberOfRetriggerFreeSpins(int count)
		{
			return count >= 0 && count < nRetriggerFreeSpins.Length ? nRetriggerFreeSpins[count] : 0;
		}

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			ResetReelProbs(bDoingFreeSpins);
		}

		public virtual void ResetReelProbs(bool bDoingFreeSpins) { }
	}
}
