/*
 * Delegate data for the slot-unlock popup: the offered slot ids, whether it was opened from the
 * lobby, and an optional close callback that OnClose runs only when not null.
 */
using UnityEngine.Events;
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class SlotUnlockData : IJPOnClosePopupDelegate, IJPPopupDelegate, IJPSlotUnlockDelegate
	{

		public SlotUnlockData(List<int> slotIDs, bool inLobby, UnityAction closeAction)
		{
			PassedInSlotIDs = slotIDs;
			InLobby = inLobby;
			CloseAction = closeAction;
		}
		
		public List<int> PassedInSlotIDs
		{
			get;
			protected set;
		}
		
		public bool InLobby
		{
			get;
			protected set;
		}
		
		protected UnityAction CloseAction { get; set; }
		
		public void OnClose()
		{
			if (CloseAction != null)
			{
				CloseAction();
			}
		}
		
	}
}
