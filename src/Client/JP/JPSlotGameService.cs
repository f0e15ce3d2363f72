using System;
using System.Collections;

using UnityEngine;
using UnityEngine.Events;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// Plays the slots. A slot load request (from a slot tile) opens the slot's bundle, which the
	/// asset bundle service has downloaded, and brings up the slot's view of the bundle's name
	/// (the game and its controller) with the slot's loader view shown meanwhile; the slot then
	/// gets the player's credits and bets, and the slot's bar view of the game list comes over
	/// it. Each paid spin is reported to the server, and leaving the slot (cash out) goes back to
	/// the lobby.
	/// </summary>
	public class JPSlotGameService : JPMonoBehaviourService, IJPSlotGameService
	{
		private class SpinSubmittedEvent : UnityEvent<ISGSlotGameInterface, JPSpinResponse, UnityAction<bool>> { }
		private class SpinSubmitFailedEvent : UnityEvent<ISGSlotGameInterface, UnityAction<bool>, Exception> { }

		private GameObject slotObject;
		private GameObject barObject;
		private SGSlotGameInfo slotInfo;
		private bool bSlotLoaded;

		public JPSlotGameService()
		{
			OnSpinSubmitted = new SpinSubmittedEvent();
			OnSpinSubmitFailed = new SpinSubmitFailedEvent();
		}

		public ISGSlotGameInterface Interface { get; private set; }
		public string SlotAssetVersion { get { return slotInfo != null ? slotInfo.Version.ToString() : string.Empty; } }
		public bool IsPlayingSlot { get { return slotObject != null; } }
		public UnityEvent<ISGSlotGameInterface, JPSpinResponse, UnityAction<bool>> OnSpinSubmitted { get; private set; }
		public UnityEvent<ISGSlotGameInterface, UnityAction<bool>, Exception> OnSpinSubmitFailed { get; private set; }

		public override void StartService()
		{
			base.StartService();
			Add<ISGSlotGameLoadRequest>(HandleLoadRequest, uint.MaxValue);
			Add<LobbyRequest>(HandleLobbyRequest, uint.MaxValue);
		}

		public IJPSlotGameServiceSlotModel GetSlotGameInfo(int id)
		{
			JPSlotData data;
			return Client.GameListService.gameListClient.TryGetValue(id, out data) ? new SlotModel(data) : null;
		}

		/// <summary>
		/// A game-list entry seen as the slot's model.
		/// </summary>
		private class SlotModel : IJPSlotGameServiceSlotModel
		{
			private JPSlotData data;
			public SlotModel(JPSlotData data) { this.data = data; }
			public int Id { get { return data.Id; } }
			public string Name { get { return data.Name; } }
			public string SlotLoadingAssetName { get { return data.SlotLoadingAssetName; } }
			public string SlotUIAssetName { get { return data.SlotUIAssetName; } }
		}

		private void HandleLoadRequest(ISGSlotGameLoadRequest request)
		{
			StartCoroutine(DoLoadSlot(request));
		}

		private IEnumerator DoLoadSlot(ISGSlotGameLoadRequest request)
		{
			request.OnStarted.Invoke();
			slotInfo = request.SlotInfo;
			IJPSlotGameServiceSlotModel model = GetSlotGameInfo(slotInfo.ID);
			JPAssetServiceLoadRequest views = new JPAssetServiceLoadRequest();
			if (model != null)
			{
				views.AddAsset(model.SlotLoadingAssetName, true, false);
				views.AddAsset(model.SlotUIAssetName, true, false);
			}
			Broadcast(views);
			while (!views.IsDone)
			{
				yield return null;
			}
			GameObject loader = model != null ? CreateView(model.SlotLoadingAssetName) : null;

			PhantomAssetBundle bundle = new PhantomAssetBundle();
			bundle.Init(slotInfo.Name, slotInfo.Version);
			while (!bundle.ReadyForLoad())
			{
				yield return null;
			}
			string slotName = slotInfo.Name.Replace(".unity3d", string.Empty);
			GameObject prefab = bundle.Load(slotName, typeof(GameObject)) as GameObject;
			if (prefab == null)
			{
				Destroy(loader);
				request.OnException.Invoke(new SGException("The slot " + slotName + " has no view in its bundle."));
				Broadcast(new LobbyRequest(false, true));
				yield break;
			}
			slotObject = (GameObject)Instantiate(prefab);
			slotObject.name = slotName;
			Interface = slotObject.GetIComponent<ISGSlotGameController>().SlotInterface;
			((SGSlotGameInterface)Interface).Info = slotInfo;
			Interface.OnDoSubmitSpin.AddListener(HandleDoSubmitSpin);
			bSlotLoaded = false;
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FINISHED_LOADING, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.DO_CASHOUT, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleSlotEvent);
			while (!bSlotLoaded && slotObject != null)
			{
				yield return null;
			}
			Interface.SetBetPerLineAmounts(Client.Records.Player.BetAmounts, Client.Records.Player.DefaultBet);
			Interface.InsertMoney(Client.Records.Player.Credits);
			if (model != null)
			{
				barObject = CreateView(model.SlotUIAssetName);
			}
			Destroy(loader);
			Broadcast(new SlotLoadedEvent());
			request.OnComplete.Invoke();
		}

		/// <summary>
		/// A view of the client's catalogue on the UI canvas; none when the name is empty.
		/// </summary>
		private GameObject CreateView(string assetName)
		{
			if (string.IsNullOrEmpty(assetName))
			{
				return null;
			}
			GameObject view = Client.Assets.CreateInstance<GameObject>(assetName);
			view.transform.SetParent(Client.Canvas, false);
			return view;
		}

		/// <summary>
		/// The game's events that the client acts on: loading finished, cash out (back to the
		/// lobby) and the paycharts shown.
		/// </summary>
		private void HandleSlotEvent(SlotEvent e)
		{
			switch (e.eventType)
			{
			case SlotEventTypes.FINISHED_LOADING:
				bSlotLoaded = true;
				break;
			case SlotEventTypes.DO_CASHOUT:
				if (((SlotEventDoCashout)e).bDoLeaveSlot)
				{
					Broadcast(new LobbyRequest(false, true));
				}
				break;
			case SlotEventTypes.SHOW_PAYCHARTS:
				Broadcast(e);
				break;
			}
		}

		/// <summary>
		/// Leaving for the lobby closes the slot.
		/// </summary>
		private void HandleLobbyRequest(LobbyRequest request)
		{
			if (slotObject != null)
			{
				Destroy(slotObject);
				slotObject = null;
			}
			if (barObject != null)
			{
				Destroy(barObject);
				barObject = null;
			}
		}

		/// <summary>
		/// Reports the spin (its bet and win) to the server; the answer brings the player's
		/// credits (a level's award among them), which become the slot's.
		/// </summary>
		private void HandleDoSubmitSpin(ISGSlotGameInterface slot, UnityAction<bool> onSubmitted)
		{
			SGSlotGameInterface spin = (SGSlotGameInterface)slot;
			Log("Spin on slot " + slot.Info.ID + ": bet " + spin.SpinBet + ", won " + spin.SpinWon);
			JPSpinRequest request = new JPSpinRequest(Client.Records.Player.ID, slot.Info.ID, spin.SpinBet, spin.SpinWon, slot.BetPerLine, Client.Records.Player.LifetimeSpins);
			StartCoroutine(((IJPServerService)Client.Server).DoSend<JPSpinResponse>(request, null,
				response =>
				{
					if (response != null && response.IsValidSpin)
					{
						InsertMoney(Client.Records.Player.Credits);
					}
					OnSpinSubmitted.Invoke(slot, response, onSubmitted);
				}, null,
				ex => OnSpinSubmitFailed.Invoke(slot, onSubmitted, ex)));
		}

		public int GetWinLevel()
		{
			SGSlotGameInterface spin = Interface as SGSlotGameInterface;
			return spin != null ? GetWinLevel(spin.SpinWon, spin.SpinBet) : 0;
		}

		/// <summary>
		/// 0 for no win, 1 up to the bet, 2 up to ten times it, 3 above.
		/// </summary>
		public int GetWinLevel(long creditsWon, long creditsBet)
		{
			return creditsWon <= 0 ? 0 : creditsWon <= creditsBet ? 1 : creditsWon <= creditsBet * 10 ? 2 : 3;
		}

		public void InsertMoney(long bankroll)
		{
			if (Interface != null)
			{
				Interface.InsertMoney(bankroll);
			}
		}

		public void RollupMoney(long bankroll, UnityAction<bool> completion)
		{
			InsertMoney(bankroll);
			completion(true);
		}
	}
}
