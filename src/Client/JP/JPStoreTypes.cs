/*
 * Store kinds; Unknown is -1, so BuyCoins takes 0, which is also the default value.
 */
namespace RENNOTIA.Client.JP { 
	public enum JPStoreTypes
	{
		Unknown = -1,
		BuyCoins,
		OutOfCoins,
		HotOffer,
		HotOfferLaunch,
		HotOfferButton,
		SpecialOffer,
		DropDown
		
	}
}
