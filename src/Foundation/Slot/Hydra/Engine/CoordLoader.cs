using Newtonsoft.Json.Linq;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A game's screen coordinates, read from its coordinate text asset: a JSON object whose
	/// entries are named rectangles <c>"Name": [x, y, w, h]</c>. A rectangle is found by its name or
	/// by its place in the file (0 for the first); its mid point is its centre.
	/// </summary>
	public class CoordLoader
	{
		private PhantomArrayList<string> names = new PhantomArrayList<string>();
		private PhantomArrayList<PhantomRect> rects = new PhantomArrayList<PhantomRect>();

		public CoordLoader() { }

		public CoordLoader(string text)
		{
			foreach (JProperty entry in JObject.Parse(text).Properties())
			{
				JArray r = (JArray)entry.Value;
				names.Add(entry.Name);
				rects.Add(new PhantomRect((float)r[0], (float)r[1], (float)r[2], (float)r[3]));
			}
		}

		public PhantomRect GetRect(int index)
		{
			return rects[index];
		}

		public PhantomRect GetRect(string name)
		{
			int index = names.IndexOf(name);
			return index < 0 ? new PhantomRect() : rects[index];
		}

		public PhantomPoint GetMidPoint(int index)
		{
			return GetRect(index).Center();
		}

		public PhantomPoint GetMidPoint(string name)
		{
			return GetRect(name).Center();
		}

		public PhantomPoint GetNewMidPoint(string name)
		{
			return GetMidPoint(name);
		}
	}
}
