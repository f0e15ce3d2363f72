/*
 * Picks random indices from a range, without repeating the last index when the range holds more
 * than one value.
 */
using System;

namespace RENNOTIA.Foundation
{
	public class RandomWithoutRepeat
	{
		protected int iMinNumber;

		protected int iNumberItems;

		protected int iLastIndex;

		public RandomWithoutRepeat(int min, int numberOfItems)
		{
			this.iMinNumber = min;
			this.iNumberItems = numberOfItems;
			this.SetFirstIndex();
		}

		public void SetFirstIndex()
		{
			// Unity's integer Range excludes its maximum, so indices run from iMinNumber to
			// iNumberItems - 1; for example, 0 and 3 give 0, 1 or 2.
			this.iLastIndex = UnityEngine.Random.Range(this.iMinNumber, this.iNumberItems);
		}

		public int GetCurrentIndex()
		{
			return this.iLastIndex;
		}

		public int GetNextIndex()
		{
			int index;
			do
			{
				index = UnityEngine.Random.Range(this.iMinNumber, this.iNumberItems);
			}
			while (index == this.iLastIndex && this.iNumberItems - this.iMinNumber > 1);
			this.iLastIndex = index;
			return this.iLastIndex;
		}
	}
}
