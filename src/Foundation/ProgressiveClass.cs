/*
 * Keeps a counter that grows by a random step at random intervals and may reset once it passes a
 * threshold. Update must be polled: once the current wait in milliseconds has passed, it adds the
 * step, applies the cap, rolls for a reset and draws the next wait.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	public class ProgressiveClass
	{
		protected float m_dwUpdateTime;

		protected float m_dwMinUpdateTime;

		protected float m_dwMaxUpdateTime;

		protected float m_dwCurrentUpdateTime;

		protected int m_i64ResetThreshold;

		protected int m_i64MinIncrement;

		protected int m_i64MaxIncrement;

		protected int m_i64CurrentValue;

		protected int m_i64ResetValue;

		protected int m_i64Ceiling;

		protected double m_dResetChance;

		protected bool m_bUseCeiling;

		public ProgressiveClass(int i64CurrentValue, int i64MinIncrement, int i64MaxIncrement, int i64ResetThreshold, int i64ResetValue, int i64Ceiling, bool bUseCeiling, float dwMinUpdateTime, float dwMaxUpdateTime, double dResetChance)
		{
			this.m_i64CurrentValue = i64CurrentValue;
			this.m_i64MinIncrement = i64MinIncrement;
			this.m_i64MaxIncrement = i64MaxIncrement;
			this.m_i64ResetThreshold = i64ResetThreshold;
			this.m_i64ResetValue = i64ResetValue;
			this.m_dwMinUpdateTime = dwMinUpdateTime;
			this.m_dwMaxUpdateTime = dwMaxUpdateTime;
			this.m_dResetChance = dResetChance;
			this.m_bUseCeiling = bUseCeiling;
			this.m_i64Ceiling = i64Ceiling;
			this.CalculateCurrentUpdateTime();
			// The first increment waits one full interval from construction.
			this.m_dwUpdateTime = PhantomUtil.PhantomGetTimeMS();
		}

		~ProgressiveClass()
		{
		}

		public int GetCurrentValue()
		{
			return this.m_i64CurrentValue;
		}

		public void SetCurrentValue(int i64NewValue)
		{
			this.m_i64CurrentValue = i64NewValue;
		}

		public void DecreaseCurrentValue(int i64DecreaseBy)
		{
			this.m_i64CurrentValue -= i64DecreaseBy;
		}

		public void ResetCurrentValue()
		{
			this.m_i64CurrentValue = this.m_i64ResetValue;
		}

		public bool Update()
		{
			if (PhantomUtil.PhantomGetTimeMS() - this.m_dwUpdateTime >= this.m_dwCurrentUpdateTime)
			{
				if (this.m_i64MaxIncrement > this.m_i64MinIncrement)
				{
					// Unity's integer Range excludes its maximum, so the +1 makes the step
					// inclusive; for example, increments 5 and 10 add 5 to 10.
					this.m_i64CurrentValue += UnityEngine.Random.Range(this.m_i64MinIncrement, this.m_i64MaxIncrement + 1);
				}
				else
				{
					this.m_i64CurrentValue += this.m_i64MinIncrement;
				}
				// The cap is applied before the reset roll, so a capped value can still reset.
				if (this.m_bUseCeiling && this.m_i64CurrentValue > this.m_i64Ceiling)
				{
					this.m_i64CurrentValue = this.m_i64Ceiling;
				}
				// At or above the threshold, the value resets with probability m_dResetChance on
				// each update: 0 never resets and 1 always does.
				if (this.m_i64CurrentValue >= this.m_i64ResetThreshold && UnityEngine.Random.Range(0f, 1f) < this.m_dResetChance)
				{
					this.m_i64CurrentValue = this.m_i64ResetValue;
				}
				this.CalculateCurrentUpdateTime();
				// The next wait is timed from this update, not from when the update was due.
				this.m_dwUpdateTime = PhantomUtil.PhantomGetTimeMS();
				return true;
			}
			return false;
		}

		public void CalculateCurrentUpdateTime()
		{
			if (this.m_dwMaxUpdateTime > this.m_dwMinUpdateTime)
			{
				this.m_dwCurrentUpdateTime = UnityEngine.Random.Range(this.m_dwMinUpdateTime, this.m_dwMaxUpdateTime);
			}
			else
			{
				// When max is not above min, the minimum becomes a fixed wait.
				this.m_dwCurrentUpdateTime = this.m_dwMinUpdateTime;
			}
		}
	}
}
