namespace RENNOTIA.Client
{
	/// <summary>
	/// Reasons a server reply may carry in "reason" when its status is not ok.
	/// </summary>
	public static class SGServerConstants
	{
		public const int ERROR_UNKNOWN = 1;
		/// <summary>
		/// The store product of a purchase receipt could not be verified; the receipt is dropped.
		/// </summary>
		public const int ERROR_COMMERCE_VERIFYPRODUCTID_FAILED = 300;
	}
}
