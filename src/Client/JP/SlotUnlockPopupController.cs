/*
 * Slot-unlock popup. Start builds one icon per offered slot, taken from the delegate's ids or else
 * the level-up record; picking an icon moves a selector onto it and shows its name with a confirm
 * button. Confirm freezes the icons, shows the lobby or in-game exit buttons and asks the server
 * to unlock the chosen slot; success marks the slot unlocked locally, reports analytics and may
 * share to Facebook.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	public class SlotUnlockPopupController : JPDelegatedPopup<IJPSlotUnlockDelegate> 
	{
		//---------------------------------------------------------------------
		// Members
		//---------------------------------------------------------------------
		[SerializeField] private GameObject SlotUnlockIconManagerPrefab;
		[SerializeField] private RectTransform slotSelector;
		[SerializeField] private RectTransform slotIconGroup;
		[SerializeField] private GameObject finalButtonGroup;

		[SerializeField] private Button singleKeepPlayingButton;
		[SerializeField] private Button confirmButton;

		public Text nextSlotUnlockText;
		public Text slotNameText;
		public Text levelNumberText;

		/// <summary>
		/// Filled in creation order, which sets the slot index sent with the unlock analytics
		/// event.
		/// </summary>
		public List<SlotUnlockIconManager> slotManagers;

		/// <summary>
		/// Set by MoveSelector; Confirm and the server callback read it, so confirming must follow
		/// a selection.
		/// </summary>
		private SlotUnlockIconManager currentSelected;
		private bool inLobby = false;
		//---------------------------------------------------------------------
		// Properties
		//---------------------------------------------------------------------

		public List<int> inputSlotIDList
		{
			get; set;
		}

		//---------------------------------------------------------------------
		// Init
		//---------------------------------------------------------------------
		public override IEnumerator Start()
		{
			yield return base.Start();
			// The request sets the delegate once the view has loaded. Its ids, when it holds
			// any, are the slots offered.
			while (PopupDelegate == null)
			{
				yield return null;
			}
			// With delegate ids the lobby flag comes from the delegate and the level from the
			// player record; the fallback below runs only when no ids were given.
			if (PopupDelegate.PassedInSlotIDs.Count > 0)
			{
				inputSlotIDList = PopupDelegate.PassedInSlotIDs;
				inLobby = PopupDelegate.InLobby;
				for (int i = 0; i < inputSlotIDList.Count; i++)
				{
					GenerateSlotUnlockObjs(inputSlotIDList[i]);
				}
				levelNumberText.text = this.Client.Records.Player.Level.Value.ToString();
			}
			if (inputSlotIDList == null || inputSlotIDList.Count == 0)
			{
				if (this.Client.Records.LevelUp.Value.UnlockSlot != null)
				{
					for (int i = 0; i < this.Client.Records.LevelUp.Value.UnlockSlot.Length; i++)
					{
						GenerateSlotUnlockObjs(this.Client.Records.LevelUp.Value.UnlockSlot[i]);
					}
				}
				string levelString = this.Client.Records.LevelUp.Value.Level.ToString();
				// A level-up record with level 0 counts as opened from the lobby: the player's
				// current level is shown and the single keep-playing button is used. Level 5 shows
				// 5 and the in-game buttons.
				if (this.Client.Records.LevelUp.Value.Level != 0)
				{
					levelNumberText.text = this.Client.Records.LevelUp.Value.Level.ToString();
					inLobby = false;
				}
				else
				{
					levelNumberText.text = this.Client.Records.Player.Level.Value.ToString();
					inLobby = true;
				}
			}
		}

		public void GenerateSlotUnlockObjs(int i)
		{
			GameObject slotUnlockGO = Instantiate(SlotUnlockIconManagerPrefab) as GameObject;
			RectTransform slotUnlockRT = slotUnlockGO.GetComponent<RectTransform>();
			// worldPositionStays false keeps the prefab's local layout under the icon group.
			slotUnlockRT.transform.SetParent(slotIconGroup.transform, false);

			SlotUnlockIconManager temp = slotUnlockRT.GetComponent<SlotUnlockIconManager>();
			temp.SetValues(i);
			// The lambda captures this call's temp, so each button selects its own icon.
			temp.button.onClick.AddListener(() => SlotSelect(temp));
			slotManagers.Add(temp);
		}

		public void SlotSelect(SlotUnlockIconManager choice)
		{
			// First pick only: reveals the selector and hides the next-unlock text.
			if (!slotSelector.gameObject.activeSelf)
			{
				slotSelector.gameObject.SetActive(true);
				nextSlotUnlockText.gameObject.SetActive(false);

			}
			MoveSelector(choice);
			ShowConfirm(choice);
		}

		public void MoveSelector(SlotUnlockIconManager choice)
		{
			// Only x follows the icon; the selector keeps its own y and z.
			Vector3 newPos = new Vector3(choice.transform.position.x, slotSelector.position.y, slotSelector.position.z);
			slotSelector.transform.position = newPos;
			currentSelected = choice;
		}

		public void ShowConfirm(SlotUnlockIconManager choice)
		{
			slotNameText.text = choice.SlotName;
			if (!slotNameText.gameObject.activeSelf)
			{
				slotNameText.gameObject.SetActive(true);
			}
			if (!confirmButton.gameObject.activeSelf)
			{
				confirmButton.gameObject.SetActive(true);
			}
		}

		public void Confirm()
		{
			slotNameText.gameObject.SetActive(false);
			nextSlotUnlockText.gameObject.SetActive(true);
			confirmButton.gameObject.SetActive(false);
			if (!inLobby)
			{
				finalButtonGroup.gameObject.SetActive(true);
			}
			else
			{
				singleKeepPlayingButton.gameObject.SetActive(true);
			}
			// Disabling every icon's Button stops the choice from changing, so currentSelected
			// stays fixed for the server callback.
			for (int i = 0; i < slotManagers.Count; i++)
			{
				slotManagers[i].gameObject.GetComponent<Button>().enabled = false;
			}
			UnlockSlot();
		}

		public void UnlockSlot()
		{
			JPSlotUnlockRequest slotRequest = new JPSlotUnlockRequest(this.Client.Records.Player.ID, currentSelected.SlotID, 10f, 3);
			((IJPServerService)this.Client.Server).Send<JPServerResponse>(slotRequest, onSuccess: response =>
			{
				this.Client.AdjustService.TrackEvent(new JPAdjustTokenUnlockedASlot());
				LocalGameListUnlock(currentSelected.SlotID);
				if (!string.IsNullOrEmpty(this.Client.Records.Player.FacebookId))
				{
					ShareToFacebook(currentSelected.SlotID);
				}
			}, onError: exc =>
			{
				if (exc is SGServerTimeoutException)
				{
					SpawnErrorPopup(exc, null, null);
				}
			});
		}

		public void ShareToFacebook(int slotID)
		{
			this.Client.FacebookService.PostFeedUnlockSlot(slotID);
		}

		public void LocalGameListUnlock(int slotID)
		{
			JPSlotData tempSlot = new JPSlotData();

			if (this.Client.GameListService.gameListClient.TryGetValue(slotID, out tempSlot))
			{
				tempSlot.IsSlotLocked.Value = false;
				int slotIndex = slotManagers.IndexOf(currentSelected);
				Broadcast(new UnlockSlotAnalyticsEvent(AnalyticsUnlockSlotEventType.Unlock, slotID, this.Client.Records.LevelUp.Value.Level, this.Client.Records.LevelUp.Value.Credits, slotIndex));
			}
			// Runs whether or not the slot was found in the game list.
			this.Client.Records.LevelUp.Value.ClearUnlockSlotData();
		}

		public void GoToLobby()
		{
			// Popups are paused and the queue emptied before cashing out of the slot.
			this.Client.PopupManager.PausePopups(true);
			this.Client.PopupManager.FlushPopups();
			this.Client.Slots.Interface.CashOut();
		}

		public void KeepPlaying()
		{
			Close();
		}

	
	}
}
