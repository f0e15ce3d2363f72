namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Pulses a sprite's scale on a sine from the initial scale to the ending scale and back, once
	/// per duration (ms), from its last Reset.
	/// </summary>
	public class PhantomSineScaleModifier
	{
		private float fDuration;
		private float fInitialScale;
		private float fEndingScale;
		private float fStartTime;

		public PhantomSineScaleModifier(float duration, float initialScale, float endingScale)
		{
			fDuration = duration;
			fInitialScale = initialScale;
			fEndingScale = endingScale;
			Reset();
		}

		public void Reset()
		{
			fStartTime = PhantomUtil.PhantomGetTimeMS();
		}

		public void Update(PhantomSprite sprite)
		{
			float phase = (PhantomUtil.PhantomGetTimeMS() - fStartTime) / fDuration * 2f * UnityEngine.Mathf.PI;
			sprite.SetScale(fInitialScale + (fEndingScale - fInitialScale) * (1f - UnityEngine.Mathf.Cos(phase)) * 0.5f);
		}
	}
}
