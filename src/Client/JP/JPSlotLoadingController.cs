/*
 * Moves the client to SlotLoading when its request starts and to Slot when the request completes.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class JPSlotLoadingController : SGAsyncRequestController
	{
		public SGAsyncRequestController lobbyLoadRequest;

		public void HandleOnStarted()
		{
				(Client as JPClient).CurrentState = GameState.SlotLoading;
		}

		public void HandleOnCompleted()
		{
				(Client as JPClient).CurrentState = GameState.Slot;
		}
	}
}
