using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	public class JPUtils : JPMonoBehaviour
	{
		//Method used to populate a slot image and size it inside of a given game object.
		//This is used to populate the in-slot tournament UI with an appropriate slot image.
		public static void PopulateSlotImage(GameObject obj, GameObject icon)
		{
			var newImage = obj;
			if(newImage != null)
			{
				// Passing false keeps the image's local layout instead of its world position.
				newImage.transform.SetParent(icon.transform, false);
				Debug.Log("Feature Slot Name: " + newImage.name.ToString());
				newImage.transform.SetAsLastSibling();
				// The image takes the icon's size delta, so both share the same dimensions.
				newImage.GetComponent<RectTransform>().sizeDelta = icon.GetComponent<RectTransform>().sizeDelta;
			}
		}

		public static string GetSlotIconAssetName(int id, SlotIconTier tier)
		{
			// Example: id 42 at Tier2 gives "T2_42"; any other tier gives an empty string.
			if (tier == SlotIconTier.Tier1)
				return "T1_" + id;
			if(tier == SlotIconTier.Tier2)
				return "T2_" + id;
			if (tier == SlotIconTier.Tier3)
				return "T3_" + id;
			return string.Empty;
		}
	}
}
