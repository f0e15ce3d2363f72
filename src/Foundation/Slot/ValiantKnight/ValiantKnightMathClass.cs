using UnityEngine;

namespace RENNOTIA.Foundation.Slot.ValiantKnight{
	/// <summary>
	/// Valiant Knight math class.
	/// </summary>
	public abstract class ValiantKnightMathClass : VKWMSSuperMultiPayMathClass {
		/// <summary>
		/// Construct.
		/// </summary>
		protected ValiantKnightMathClass(){
		}
	}
}
