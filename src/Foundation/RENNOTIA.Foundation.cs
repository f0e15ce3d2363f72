/*
 * Holds one serialized Rect per supported screen aspect ratio, each defaulting to (0, 0, 1, 1). It
 * picks the one that matches the aspect ratio reported by the SGUtils singleton. Current turns the
 * picked Rect into a PhantomRect, and Lerp blends the current rects of two instances.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation
{
	[System.Serializable]
	public class SGSlotGameSubregionRect
	{
		// MEMBERS:
		
		[SerializeField]
		private Rect m_aspect16by9 = new Rect(0, 0, 1, 1);

		[SerializeField]
		private Rect m_aspect16by10 = new Rect(0, 0, 1, 1);

		[SerializeField]
		private Rect m_aspect3by2 = new Rect(0, 0, 1, 1);

		[SerializeField]
		private Rect m_aspect4by3 = new Rect(0, 0, 1, 1);

		[SerializeField]
		private Rect m_aspect5by4 = new Rect(0, 0, 1, 1);

		// PROPERTES:
		
		protected Rect Aspect16by9 
		{ 
			get { return m_aspect16by9; } 
		}
		protected Rect Aspect16by10 
		{ 
			get { return m_aspect16by10;  } 
		}
		protected Rect Aspect3by2 
		{ 
			get { return m_aspect3by2;  } 
		}
		protected Rect Aspect4by3 
		{ 
			get { return m_aspect4by3;  }
		}
		protected Rect Aspect5by4 
		{
			get { return m_aspect5by4;  } 
		}

		public PhantomRect Current
		{ 
			get
			{ 
				// This fallback is returned as is when the reported aspect ratio matches none of
				// the five cases.
				Rect returnVal = new Rect(0, 0, 1, 1);
				switch(SGSingleton<SGUtils>.Instance.CurrentAspectRatio)
				{
					case SGAspectRatio.Aspect16by9:
						returnVal = Aspect16by9;
						break;
					case SGAspectRatio.Aspect16by10:
						returnVal = Aspect16by10;
						break;
					case SGAspectRatio.Aspect3by2:
						returnVal = Aspect3by2;
						break;
					case SGAspectRatio.Aspect4by3:
						returnVal = Aspect4by3;
						break;
					case SGAspectRatio.Aspect5by4:
						returnVal = Aspect5by4;
						break;
				}
				return new PhantomRect(returnVal.x, returnVal.y, returnVal.width, returnVal.height);
			} 
		}

		// METHODS: implicit constructor.
		
		// METHODS:

		public PhantomRect Lerp (SGSlotGameSubregionRect target, float lerp)
		{
			PhantomRect current = Current;
			// Both rects are chosen by the same global aspect ratio, so the blend always stays
			// within one ratio's layout.
			PhantomRect limit = target.Current;
			
			// The lerp value is not clamped: 0 gives this rect, 1 gives the target's, and x going
			// from 0 to 0.5 at lerp 0.5 gives 0.25.
			return new PhantomRect(
				current.x + (limit.x - current.x) * lerp,
				current.y + (limit.y - current.y) * lerp,
				current.w + (limit.w - current.w) * lerp,
				current.h + (limit.h - current.h) * lerp
				);
		}
	}
}
