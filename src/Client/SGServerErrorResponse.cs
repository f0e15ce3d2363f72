using System;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
	/// <summary>
	/// The status and reason of a server reply that refused a request.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class SGServerErrorResponse : ISGServerResponse
	{
		public SGServerErrorResponse() {
		}

		public SGServerErrorResponse(int error) {
			Status = "error";
			Error = error;
		}

		[JsonProperty("status")]
		public string Status { get; private set; }

		/// <summary>
		/// The reason code (SGServerConstants; the client's error popup maps them).
		/// </summary>
		[JsonProperty("reason")]
		public int Error { get; private set; }

		public bool IsOk {
			get { return "ok".Equals(Status, StringComparison.InvariantCultureIgnoreCase); }
		}
	}
}
