/*
 * Spin reply whose validity is the base status check; ToString prints, for example,
 * "[JPSpinResponse: IsValidSpin=True]".
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP {
	public class JPSpinResponse : JPServerResponse {

		public JPSpinResponse() {

		}

		public bool IsValidSpin { get { return IsOk; } }

		public override string ToString() {
			return string.Format ("[JPSpinResponse: IsValidSpin={0}]", IsValidSpin);
		}
	}
}
