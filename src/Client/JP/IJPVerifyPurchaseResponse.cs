
/*
 * A server response for a purchase verification, adding the product id as a string.
 */
using RENNOTIA;
using RENNOTIA.Foundation;

namespace RENNOTIA.Client.JP
{
	public interface IJPVerifyPurchaseResponse : ISGServerResponse
    {
		string ProductId { get; }
	}
}
