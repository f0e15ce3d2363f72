/*
 * Shows the player's received gifts as a list of entries and lets the player collect them one at a
 * time or all at once, and send gifts to friends. The giftEntries list is the shared state.
 * UpdateGifts adds to it, collect callbacks remove entries from it, and each gifts-updated event
 * clears and rebuilds it. Awake subscribes to that event and OnDestroy unsubscribes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using RENNOTIA;
using System.Linq;

namespace RENNOTIA.Client.JP
{
	public class JPGiftsPopupController : JPPopup
	{
		[SerializeField]
		public Text numberGiftsToCollectPerDayText;

		[SerializeField]
		public string numberGiftsToCollectPerDayMessage;

		[SerializeField]
		public GiftEntry EntryPrefab;

		[SerializeField]
		public Transform giftsContentPanelTransform;

		private List<GiftEntry> giftEntries;

		public JPGiftsPopupController()
		{
		}

		protected override void Awake()
		{
			base.Awake();

			// The list is created before subscribing, because HandleGiftsChanged clears and
			// refills it.
			this.giftEntries = new List<GiftEntry>();

			((ISGBroadcaster)base.Client).Add<JPFacebookGiftsUpdatedEvent>(new UnityEngine.Events.UnityAction<JPFacebookGiftsUpdatedEvent>(this.HandleGiftsChanged), uint.MaxValue);
		}

		protected void Start()
		{
			// The base Start is an iterator, so it must go through StartCoroutine. Calling it
			// directly would only create the iterator without running it.
			StartCoroutine(base.Start());

			// Without a Facebook ID, the limit text keeps whatever text it already has.
			if (!string.IsNullOrEmpty(base.Client.Records.Player.FacebookId))
			{
				this.numberGiftsToCollectPerDayText.text = string.Format(numberGiftsToCollectPerDayMessage, this.Client.FacebookService.GetGiftCollectLimit().ToString());
			}

			this.UpdateGifts();
		}

		protected void OnDestroy()
		{
			if (base.Client != null)
			{
				base.Client.Remove<JPFacebookGiftsUpdatedEvent>(new UnityEngine.Events.UnityAction<JPFacebookGiftsUpdatedEvent>(this.HandleGiftsChanged));
			}
		}

		public void CollectAllGifts(Button buttonToDisable = null)
		{
			// Nothing happens, and the button stays enabled, unless the player has a Facebook ID
			// and at least one gift is waiting.
			if (!string.IsNullOrEmpty(base.Client.Records.Player.FacebookId) && this.Client.FacebookService.GetGiftsToCollectCount() > 0)
			{
				if (buttonToDisable != null)
				{
					// The button stays disabled while the request is pending and is re-enabled in
					// both callbacks.
					buttonToDisable.interactable = false;
				}

				this.Client.FacebookService.CollectAllGifts(delegate(JPServerResponse response)
				{
					this.RemoveAllGiftEntries();

					if (buttonToDisable != null)
					{
						buttonToDisable.interactable = true;
					}

				}, delegate(Exception error)
				{
					if (buttonToDisable != null)
					{
						buttonToDisable.interactable = true;
					}

					SpawnErrorPopup(error, null, null);
				});
			}
		}

		public void SendAllGifts()
		{
			if (!string.IsNullOrEmpty(base.Client.Records.Player.FacebookId) && this.Client.FacebookService.playingFriendsModel != null && this.Client.FacebookService.playingFriendsModel.friendData != null && this.Client.FacebookService.playingFriendsModel.friendData.Count > 0)
            {
				// Eligible IDs go into batches of at most 50, and each batch gets its own
				// GiftFriends call. For example, 120 eligible friends give batches of 50, 50 and
				// 20.
				List<List<string>> giftArray = new List<List<string>>();

				foreach(FacebookFriendData fetchUserData in this.Client.FacebookService.playingFriendsModel.friendData)
                {
					// A friend qualifies only if the already-gifted list exists and does not
					// contain their ID. A null list therefore means no friend qualifies.
					if(this.Client.FacebookService.GetAlreadyGiftedIds() != null && !this.Client.FacebookService.GetAlreadyGiftedIds().Contains(fetchUserData.id))
					{
						if(giftArray.Count == 0 || giftArray[giftArray.Count - 1].Count >= 50)
                        {
							giftArray.Add(new List<string>());
						}
						giftArray[giftArray.Count - 1].Add(fetchUserData.id);
					}
				}

				// No batch means nobody qualified, so the player sees a popup and no request is
				// sent.
				if(giftArray.Count == 0){
                    JPErrorPopupData data = new JPErrorPopupData("Out of Gifts", "You have sent the maximum number of gifts allowed for today.  Please come back tomorrow!", "OK", -1, null, null);
                    base.Client.PopupManager.AddPopup(new JPErrorPopupRequest(data));

				} else {
					foreach(List<string> facebookIds in giftArray)
					{
						this.Client.FacebookService.GiftFriends(facebookIds.ToArray(), null);
					}
				}
			}
		}

		private void RemoveAllGiftEntries()
		{
			foreach (GiftEntry giftEntry in this.giftEntries)
			{
				if (giftEntry != null && giftEntry.gameObject != null)
				{
					Destroy(giftEntry.gameObject);
				}
			}
			this.giftEntries.Clear();
		}

		private void UpdateGifts()
		{
			// giftEntry.profileImage GiftEntryPrefab reference for Facebook profile image
			List<JPGiftModel> gifts = this.Client.FacebookService.GetGifts();
			// Entries are appended, not replaced. HandleGiftsChanged clears the list before
			// calling this.
			foreach (JPGiftModel gift in gifts)
			{
				GiftEntry newGiftEntry = (Instantiate(this.EntryPrefab.gameObject) as GameObject).GetComponent<GiftEntry>();
				newGiftEntry.transform.SetParent(this.giftsContentPanelTransform, false);
				newGiftEntry.nameLabel.text = gift.GiverFirstName;
				newGiftEntry.facebookID =  gift.GiverFacebookId;
				newGiftEntry.giftIndex = gift.GiftIndex;
				// Each collect button gets two listeners, so one click collects this gift and also
				// sends a gift back to its giver.
				newGiftEntry.collectButton.onClick.AddListener(this.CollectGift(newGiftEntry.giftIndex, newGiftEntry.collectButton));
				newGiftEntry.collectButton.onClick.AddListener(this.SendGift(gift.GiverFacebookId));
				this.giftEntries.Add(newGiftEntry);
			}

			foreach (GiftEntry giftEntry in this.giftEntries)
			{
				// Icons start loading only after every entry exists, with one coroutine per entry.
				StartCoroutine(this.Client.FacebookService.AssignFacebookIcon(giftEntry.profileImage, giftEntry.facebookID));
			}
		}

		public UnityEngine.Events.UnityAction SendGift(string friendId)
		{
			// The array is built once, when the listener is created, and reused on every click.
			string[] ids = new string[]{friendId};
			return delegate
			{
				this.Client.FacebookService.GiftFriends(ids, null);
			};
		}

		private UnityEngine.Events.UnityAction CollectGift(int giftIndex, Button buttonToDisable = null)
		{
			return delegate
			{
				if (buttonToDisable != null)
				{
					buttonToDisable.interactable = false;
				}

				// After a successful collect the button stays disabled because its entry is
				// destroyed. After a failure it is re-enabled so the player can retry.
				this.Client.FacebookService.CollectGift(giftIndex, delegate(JPServerResponse a)
				{
					this.RemoveGiftEntry(giftIndex);
				}, delegate(Exception error)
				{
					if (buttonToDisable != null)
					{
						buttonToDisable.interactable = true;
					}
					SpawnErrorPopup (error, null, null);
				});
			};
		}

		private void RemoveGiftEntry(int giftIndex)
		{
			GiftEntry giftEntry = null;
			foreach (GiftEntry entry in this.giftEntries)
			{
				// Only the first entry with a matching index is removed. An unknown index does
				// nothing.
				if (entry.giftIndex == giftIndex)
				{
					giftEntry = entry;
					break;
				}
			}

			if (giftEntry != null)
			{
				this.giftEntries.Remove(giftEntry);
				if (giftEntry.gameObject != null)
				{
					Destroy(giftEntry.gameObject);
				}
			}
		}

		private void HandleGiftsChanged(JPFacebookGiftsUpdatedEvent giftsUpdatedEvent)
		{
			// The list is rebuilt from GetGifts rather than patched, so gifts no longer returned
			// disappear.
			this.RemoveAllGiftEntries();
			this.UpdateGifts();
		}
	}
}
