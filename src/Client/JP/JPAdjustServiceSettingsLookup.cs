using Newtonsoft.Json;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP {
	/// <summary>
	/// Maps each environment to its Adjust settings, filled from the "Settings" JSON.
	/// </summary>
	public class JPAdjustServiceSettingsLookup : SGEnvironmentLookup<SGAdjustServiceSettings> {
		public JPAdjustServiceSettingsLookup() {
			
		}
	}
}
