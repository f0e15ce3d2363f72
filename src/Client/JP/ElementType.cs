/*
 * Element kinds from NotSet 0 to Promo 5. Count is 6 because it includes NotSet.
 */
namespace RENNOTIA.Client.JP
{
	public enum ElementType
	{
		NotSet = 0,
		Slot,
		Featured,
		LevelGroup,
		Ad,
		Promo,
		Count,
	}
}
