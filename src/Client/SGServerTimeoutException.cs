namespace RENNOTIA.Client
{
	/// <summary>
	/// No reply came from the server for a request, on any of its attempts.
	/// </summary>
	public class SGServerTimeoutException : SGException
	{
		public SGServerTimeoutException(string endPoint, string reason)
			: base("No reply from the server for " + endPoint + ": " + reason) {
			EndPoint = endPoint;
		}

		public string EndPoint { get; private set; }
	}
}
