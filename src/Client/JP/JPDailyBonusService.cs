/*
 * Keeps a detached copy of the daily bonus record, and queues the daily bonus popup on lobby load
 * when the live record is enabled and collectable. StartService subscribes to record changes and
 * lobby load requests, then seeds an empty copy. Each change event replaces the copy. The
 * read-only properties all read that copy, so they throw until StartService has run.
 */
using UnityEngine;
using System.Collections.Generic;
using Newtonsoft.Json;
using RENNOTIA.Foundation;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;

namespace RENNOTIA.Client.JP {
	public class JPDailyBonusService : JPMonoBehaviourService, IJPDailyBonusService {
		JPDailyBonusFeature clientDailyBonusData;

		public JPDailyBonusService() {
		}

		public bool CanCollect {
			get { return clientDailyBonusData.CanCollect; }
			// Writes only to the copy, never to the shared record.
			set { clientDailyBonusData.CanCollect = value; }
		}

		public long ConsecutiveDaysAmount {
			get { return clientDailyBonusData.ConsecutiveDaysAmount; }
		}

		public long DailyAmount {
			get { return clientDailyBonusData.DailyAmount; }
		}

		public long NextAmount {
			get { return clientDailyBonusData.NextAmount; }
		}

		public long FriendAmount {
			get { return clientDailyBonusData.FriendAmount; }
		}

		public int Consecutive {
			get { return clientDailyBonusData.Consecutive; }
		}

		public int MaxFriends {
			get { return clientDailyBonusData.MaxFriends; }
		}

		public int MaxDays {
			get { return clientDailyBonusData.MaxDays; }
		}

		public string Theme {
			get { return clientDailyBonusData.Theme; }
		}

		public List<long> SpinAmounts {
			get { return clientDailyBonusData.SpinAmounts; }
		}

		public long SpinResult {
			get { return clientDailyBonusData.SpinResult; }
		}

		public override void StartService() {
			base.StartService();
			Client.Records.DailyBonusFeature.OnChanged.AddListener(OnDailyBonusChanged);
			Add<JPLobbyLoadRequestEvent>(HandleLobbyLoad, uint.MaxValue);
			clientDailyBonusData = new JPDailyBonusFeature();
		}

		protected override void OnDestroy() {
			if (Client != null) {
				Remove<JPLobbyLoadRequestEvent>(HandleLobbyLoad);
				// These checks let destruction go through without error when the service was never
				// started or the records are gone.
				if (Client.Records != null && Client.Records.DailyBonusFeature != null) {
					Client.Records.DailyBonusFeature.OnChanged.RemoveListener(OnDailyBonusChanged);
				}
			}

			base.OnDestroy();
		}

		public JPDailyBonusFeature GetDailyBonusInfo() {
			return clientDailyBonusData;
		}

		public virtual void OnDailyBonusChanged( JPDailyBonusFeature dailyBonus) {
			// The JSON round trip builds a new object. Later in-place edits to the record stay out
			// of the copy until the next change event.
			string jsonRecord = JsonConvert.SerializeObject(dailyBonus);
			clientDailyBonusData = JsonConvert.DeserializeObject<JPDailyBonusFeature>(jsonRecord);
		}

		protected virtual void HandleLobbyLoad(JPLobbyLoadRequestEvent evt) {
			// This reads the live record, not the copy, so a CanCollect value set through this
			// service does not change whether the popup appears.
			JPDailyBonusFeature record = Client.Records.DailyBonusFeature.Value;
			if (record.Enabled && record.CanCollect) {
				Client.PopupManager.AddPopup(new JPPopupRequest("DailyBonus", PopupPriority.Critical, JPPopupType.General, true));
			}
		}
	}
}
