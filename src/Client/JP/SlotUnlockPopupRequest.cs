using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class SlotUnlockPopupRequest : JPDelegatedPopupRequest<IJPSlotUnlockDelegate>
	{
		/// <summary>
		/// Standard-priority System popup, named SlotUnlockPopup unless another name is passed.
		/// </summary>
		public SlotUnlockPopupRequest(IJPSlotUnlockDelegate popupDelegate, string popupName = "SlotUnlockPopup")
			: base(popupName, PopupPriority.Standard, JPPopupType.System, popupDelegate, false)
		{
			JPLevelUpRecord lur = this.Client.Records.LevelUp.Value;
			if (lur.UnlockSlot != null)
			{
				for (int i = 0; i < lur.UnlockSlot.Length; i++)
				{
					int slotID = lur.UnlockSlot[i];
					JPSlotData tempSlot = new JPSlotData();
					// Only ids known to the game list get their tier 1 icon added to
					// AssetsInPopup, matching what SlotUnlockIconManager loads.
					if (this.Client.GameListService.gameListClient.TryGetValue(slotID, out tempSlot))
					{
						AssetsInPopup.Add(JPUtils.GetSlotIconAssetName(slotID, SlotIconTier.Tier1));
					}
				}
			}
		}
	}
}
