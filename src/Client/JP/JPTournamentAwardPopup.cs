/*
 * Shows the player's tournament result and lets them collect the award, with or without sharing
 * it. Start waits until a popup delegate has been assigned, then fills the rank and payout texts
 * from the tournament data and shows the share text only for a player who has a Facebook id.
 * Collect and CollectAndShare both hand the award to the delegate and close the popup from its
 * callback, and closing restarts the tournament service's updates before the base close runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// Tournament award popup. The tournament data supplies the rank and the award; the delegate
	/// collects it.
	/// </summary>
	public class JPTournamentAwardPopup : JPDelegatedPopup<IJPTournamentAwardDelegate> 
	{
		//---------------------------------------------------------------------
		// Members
		//---------------------------------------------------------------------
		[SerializeField] private Text shareText;
		[SerializeField] private Text rankText;
		[SerializeField] private Text awardText;

		//---------------------------------------------------------------------
		// Properties
		//---------------------------------------------------------------------
		public Text ShareText
		{
			get
			{
				return shareText;
			}
			protected set
			{
				shareText = value;
			}
		}

		public Text RankText
		{
			get
			{
				return rankText;
			}
			protected set
			{
				rankText = value;
			}
		}

		public Text AwardText
		{
			get
			{
				return awardText;
			}
			protected set
			{
				awardText = value;
			}
		}

		//---------------------------------------------------------------------
		// Init
		//---------------------------------------------------------------------
		public IEnumerator Start()
		{
			// Checked once a frame, so the texts stay unfilled for as many frames as the delegate
			// takes to arrive.
			while (PopupDelegate == null)
			{
				yield return null;
			}

			// A null or empty Facebook id hides the share text.
			ShareText.gameObject.SetActive(string.IsNullOrEmpty(Client.Records.Player.FacebookId) == false);
			RankText.text = Client.TournamentService.TournamentData.PlayerRank().ToString();
			// The "n0" format groups thousands and shows no decimals, so a payout of 12345.6 reads
			// "12,346" in an English culture.
			AwardText.text = string.Format("{0:n0}", Client.TournamentService.TournamentData.Payout());
		}

		//---------------------------------------------------------------------
		// Interface
		//---------------------------------------------------------------------
		public void Collect()
		{
			// The completion flag is ignored, so the popup closes whatever the delegate reports.
			PopupDelegate.CollectAward((bool complete) =>
			{
				Close();
			});
		}

		public override void Close()
		{
			// The tournament service suspended its polling when it queued this popup.
			Client.TournamentService.StartUpdates();
			base.Close();
		}

		public void CollectAndShare()
		{
			JPTournamentDataModel data = Client.TournamentService.TournamentData;

			// Rank and payout are read at the moment of the click and passed to the delegate with
			// the same close callback.
			PopupDelegate.CollectAndShare(data.PlayerRank(), data.Payout(), (bool complete) =>
			{
				Close();
			});
		}
	}
}
