/*
 * Request for the slot-unlock popup that lists, as assets to include, the tier-one icon of each
 * offered slot found in the client game list. It picks slots with the same rule as the popup's
 * Start: the delegate's ids when it has any, otherwise the level-up record's.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class SlotUnlockPopupRequest : JPDelegatedPopupRequest<IJPSlotUnlockDelegate>
	{
		public SlotUnlockPopupRequest(IJPSlotUnlockDelegate popupDelegate, string popupName = "SlotUnlockPopup")
			: base(popupName, PopupPriority.Standard, JPPopupType.System, popupDelegate, false)
		{
			JPLevelUpRecord lur = this.Client.Records.LevelUp.Value;
			// The delegate's slots when it names any, else the level-up record's.
			int[] slotIDs = popupDelegate.PassedInSlotIDs.Count > 0 ? popupDelegate.PassedInSlotIDs.ToArray() : lur.UnlockSlot;
			if (slotIDs != null)
			{
				for (int i = 0; i < slotIDs.Length; i++)
				{
					int slotID = slotIDs[i];
					JPSlotData tempSlot = new JPSlotData();
					if (this.Client.GameListService.gameListClient.TryGetValue(slotID, out tempSlot))
					{
						AssetsInPopup.Add(JPUtils.GetSlotIconAssetName(slotID, SlotIconTier.Tier1));
					}
				}
			}
		}
	}
}
