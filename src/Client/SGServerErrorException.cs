namespace RENNOTIA.Client
{
	/// <summary>
	/// The server answered a request with a status other than ok.
	/// </summary>
	public class SGServerErrorException : SGException
	{
		public SGServerErrorException(string endPoint, SGServerErrorResponse error)
			: base("Server refused " + endPoint + ": reason " + error.Error) {
			EndPoint = endPoint;
			Error = error;
		}

		public string EndPoint { get; private set; }

		public SGServerErrorResponse Error { get; private set; }
	}
}
