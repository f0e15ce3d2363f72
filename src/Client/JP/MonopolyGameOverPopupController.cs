/*
 * Game-over popup for the token minigame. Start shows the share button for players with a Facebook
 * id and the close button for the rest, displays the completion credits and picks a random
 * still-locked token to show. Close, reached from either button, sends the pick to the server,
 * broadcasts a minigame-resume event and dismisses; sharing posts to Facebook first.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using System;

namespace RENNOTIA.Client.JP
{
	public class MonopolyGameOverPopupController : JPPopup 
	{
		//---------------------------------------------------------------------
		// Members
		//---------------------------------------------------------------------

		[SerializeField] private Text specialGiftText;

		[SerializeField] private GameObject shareButton;
		[SerializeField] private GameObject closeButton;

		[SerializeField] private GameObject tokenList;

		private int pickedToken;

		//---------------------------------------------------------------------
		// Init
		//---------------------------------------------------------------------
		protected override void Awake()
		{
			base.Awake();
		}

		private void Start()
		{
			// A null or empty Facebook id counts as no Facebook account.
			var facebook = (this.Client.Records.Player.FacebookId != null && this.Client.Records.Player.FacebookId.Length > 0);
			shareButton.SetActive(facebook);
			closeButton.SetActive(!facebook);
			specialGiftText.text = string.Format("{0:C0}", this.Client.Records.Monopoly.Value.CreditsForCompletion / 100);
			PickRandomAvailableToken();
		}

		//---------------------------------------------------------------------
		// Interface
		//---------------------------------------------------------------------
		public void OnShareButton()
		{
			this.Client.FacebookService.PostMonopolyComplete();
			Close();
		}

		public override void Close()
		{
			var request = new JPMonopolyPickRequest(this.Client.Records.Player.ID, pickedToken, 10f, 3);
			((IJPServerService)this.Client.Server).Send<JPServerResponse>(request, onError: exc =>
			{
				if (exc is SGServerTimeoutException)
				{
					SpawnErrorPopup(exc, null, null);
				}
			});

			Broadcast(new MinigameFeatureEvent("monopoly", MinigameAction.gameResume, 0));
			base.Close();
		}

		public void OnCloseButton()
		{
			Close();
		}
		
		private void Update()
		{

		}

		protected void PickRandomAvailableToken()
		{
			if (this.Client.Records.Monopoly.Value.MonopolyTokenNames != null && this.Client.Records.Monopoly.Value.MonopolyTokensUnlocked != null)
			{
				int numTokens = this.Client.Records.Monopoly.Value.MonopolyTokenNames.Length;
				int [ ] availableTokens = new int [ numTokens ];
				int index = 0;

				// Collects indices of tokens not yet unlocked: with unlocked flags [true, false,
				// true, false], availableTokens starts [1, 3] and index ends at 2, so the pick is
				// token 1 or 3.
				for (int i = 0; i < numTokens; ++i)
				{
					if (!this.Client.Records.Monopoly.Value.MonopolyTokensUnlocked [ i ])
						availableTokens [ index++ ] = i;
				}

				string unlockedToken;

				if (index != 0)
				{
					pickedToken = availableTokens [ UnityEngine.Random.Range( 0, index ) ];
					unlockedToken = this.Client.Records.Monopoly.Value.MonopolyTokenNames [ pickedToken ];
				}
				else
				{
					pickedToken = 0;
					unlockedToken = string.Empty;
				}

				// Shows only the child whose name matches the picked token's name.
				foreach ( Transform tok in tokenList.transform)
				{
					tok.gameObject.SetActive( tok.name == unlockedToken );
				}
			}
		}
	}
}
