/*
 * Configures the Old Downtown slot track: marks it Fremont-style, loads its layout record, drops
 * any premium configuration, optionally unlocks every game, then builds its panels.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class JPOldDowntownController : JPSlotTrackController
	{   
		protected override void Awake()
		{
			// Set before base.Awake() runs so the base setup already sees the flag.
			this.bIsFreemont = true;
            base.Awake();
        }

		protected override void Create()
		{            
			layoutConfiguration = new SlotTrack_DataModel(Client.Records.GameLobbyLayout.Value.OldDowntownSlotTrackLayout);            
            premiumConfiguration = null;
            
			if (Client.Records.UnlockAllFeature.Value.Enabled)
			{
				foreach (var slotData in Client.GameListService.gameListClient.Values)
					slotData.IsSlotLocked.Value = false;
			}


			CreatePanels();
		}       
	}
}
