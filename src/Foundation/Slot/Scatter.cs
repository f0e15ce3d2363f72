/*
 * Scatter combos each carry a combo id, a group id and a payout value, and the set gathers them in
 * the order AddCombo receives them.
 */
namespace RENNOTIA.Foundation.Slot{
	/** defines the scatter combo cell name (struct) and its value */

	public class PhantomCountScatterCombo : PhantomCombo {
		/// <summary>
		/// The payout given here becomes the combo's comboValue.
		/// </summary>
		public PhantomCountScatterCombo(int comboId, int groupID, long payoutValue) {
			comboID = comboId;
			this.groupID = groupID;
			comboValue = payoutValue;
		}
	}

	public class PhantomCountScatterComboSet : PhantomComboSet {
		private PhantomArrayList<PhantomCountScatterCombo> pListCombos = new PhantomArrayList<PhantomCountScatterCombo>();
		public PhantomCountScatterComboSet() {
		}

		public PhantomArrayList<PhantomCountScatterCombo> GetListCombos() {
			// Hands back the set's own list field, the one AddCombo appends to.
			return pListCombos;
		}

		public void AddCombo(PhantomCountScatterCombo pCombo) {
			pListCombos.Add(pCombo);
		}
	}


}
