using Newtonsoft.Json.Linq;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A game's math, read from its math text asset, a JSON object:
	/// <c>"ReelProbs": { "Main": [[stop symbols of reel 1], ...], "Free": ... }</c>,
	/// <c>"SymbolPays": [ [[pays of symbol 0 by count 0..5], ...], ... ]</c> (one array per pay table),
	/// <c>"ValueTables": { "Name": [values] }</c> and <c>"WeightTables": { "Name": [[id, weight], ...] }</c>.
	/// </summary>
	public class MathLoader
	{
		private JObject data;

		public MathLoader(string text)
		{
			data = JObject.Parse(text);
		}

		public int[][] GetReelProbs(string name)
		{
			return data["ReelProbs"][name].ToObject<int[][]>();
		}

		public int[][] GetSymbolPayArray(int index)
		{
			return data["SymbolPays"][index].ToObject<int[][]>();
		}

		public PhantomArrayList<int> GetValueTable(string name)
		{
			return new PhantomArrayList<int>(data["ValueTables"][name].ToObject<int[]>());
		}

		public PhantomWeightTable GetWeightTable(string name)
		{
			PhantomWeightTable table = new PhantomWeightTable();
			foreach (int[] entry in data["WeightTables"][name].ToObject<int[][]>())
			{
				table.Add(entry[0], entry[1]);
			}
			return table;
		}
	}
}
