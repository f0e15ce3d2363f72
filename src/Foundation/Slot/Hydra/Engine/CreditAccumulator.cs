namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A credit total that counts up: each Add raises the target, and the shown value climbs to it
	/// over the given duration from the given start time (in ms). The sprite, if any, is the text
	/// that shows the value; its owner sets the text from GetCurrentValue.
	/// </summary>
	public class CreditAccumulator
	{
		private long i64Target;
		private long i64CountFrom;
		private long i64Current;
		private float fStartTime;
		private float fDuration;

		public CreditAccumulator(PhantomSprite textSprite)
		{
		}

		public void Add(long amount, float fCountupDuration, float fStartTime)
		{
			i64CountFrom = i64Current;
			i64Target += amount;
			this.fStartTime = fStartTime;
			fDuration = fCountupDuration;
		}

		public void Reset()
		{
			i64Target = 0L;
			i64CountFrom = 0L;
			i64Current = 0L;
		}

		public long GetCurrentValue()
		{
			return i64Current;
		}

		public void Update(SlotMachineDenominations denomination, bool bShowCash, long betPerLine)
		{
			float elapsed = PhantomUtil.PhantomGetTimeMS() - fStartTime;
			if (elapsed < 0f)
			{
				return;
			}
			float t = fDuration <= 0f ? 1f : UnityEngine.Mathf.Min(1f, elapsed / fDuration);
			i64Current = i64CountFrom + (long)((i64Target - i64CountFrom) * t);
		}
	}
}
