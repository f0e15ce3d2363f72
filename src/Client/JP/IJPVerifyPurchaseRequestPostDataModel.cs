namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// Fields are grouped by store. Only ProductId applies to every store.
	/// </summary>
	public interface IJPVerifyPurchaseRequestPostDataModel
    {
		string ProductId { get; } // This is the item_id from the item table.

        // Android
        string AndroidData { get; }
		string AndroidSignature { get; }

        // Amazon
        string AmazonUserId { get; }
        string AmazonPurchaseToken { get; }

        // IOS 
        string IOSReceipt { get; }
	}
}
