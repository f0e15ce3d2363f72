using Newtonsoft.Json;
using RENNOTIA.Foundation;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;

namespace RENNOTIA.Client.JP {
	[JsonObject(MemberSerialization=MemberSerialization.OptIn)]
	public class JPCrittercismService : SGCrittercismService , IJPCrittercismService {
		public JPCrittercismService() {
		}

		/// <summary>
		/// The same fixed app id applies in every environment; nothing here looks it up per
		/// environment.
		/// </summary>
		protected override string AppId { get { return "YOUR_CRITTERCISM_APP_ID"; } }
	}
}
