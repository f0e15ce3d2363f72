/*
 * Runs the tournament feature: Update polls the server for tournament info on a timer, and
 * HandleTournamentDataUpdated, listening on the data model's update event, either queues the award
 * popup, starts a silent award collection or schedules the next poll. The component is enabled
 * only while both a data model and a player icon controller are set. StartService must run first,
 * since it creates the model and subscribes the listeners. Sidebar and icon helpers load prefabs
 * and resolve player pictures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// Opt-in serialization means only members marked JsonProperty, the four backend-configured
	/// fields below, are read from or written to JSON.
	/// </summary>
	[JsonObject( MemberSerialization = MemberSerialization.OptIn )]
	public class JPTournamentService : JPSidebarProviderService, IJPPopupDelegate, IJPTournamentService, IJPTournamentAwardDelegate
	{
		#region Inspector Variables

		[SerializeField]
		private JPPlayerIconController	playerIcons;

		#endregion

		#region JSON Fields

		/// <summary>
		/// PlacePrizeDistribution indexes this directly, so a place missing from it throws
		/// KeyNotFoundException.
		/// </summary>
		[JsonProperty( "PrizeDistribution" )]
		public Dictionary<TournamentPlace, float>	TournamentPrizeDistribution		{ get; protected set; }

		[JsonProperty( "SidebarContentName" )]
		public string								ContentPrefabName				{ get; protected set; }

		[JsonProperty( "SidebarTabName" )]
		public string								TabPrefabName					{ get; protected set; }

		/// <summary>
		/// Seconds between info polls; also the first-poll delay after StartService and the
		/// fallback when the model reports zero time to the next update.
		/// </summary>
		[JsonProperty( "RefreshInterval" )]
		public float								RefreshInterval					{ get; protected set; }

		#endregion

		#region State Variables

		protected bool			CanRequestUpdates			{ get; set; }
		protected bool			InfoCallInProgress			{ get; set; }
		protected bool			CollectionPending			{ get; set; }		// Set when we need to make a synchronous request for award collection

		/// <summary>
		/// Both this setter and TournamentData's recompute enabled, so whichever arrives last
		/// switches Update on, and clearing either switches it off.
		/// </summary>
		protected JPPlayerIconController	PlayerIcons
		{
			get
			{
				return this.playerIcons;
			}
			set
			{
				this.playerIcons = value;
				this.enabled = (this.playerIcons != null && this.TournamentData != null);
			}
		}
		private JPTournamentDataModel		m_tournamentData;
		public  JPTournamentDataModel		TournamentData
		{
			get
			{
				return this.m_tournamentData;
			}
			protected set
			{
				this.m_tournamentData = value;
				this.enabled = (value != null && this.PlayerIcons != null);
			}
		}
		/// <summary>
		/// Holds the model, with its update listener still attached, while the feature is off, so
		/// re-enabling restores that instance.
		/// </summary>
		private JPTournamentDataModel		SavedModel					{ get; set; }				// If the feature gets removed in a backend update
		protected DateTime					NextUpdate					{ get; set; }				// System time until we make another call to server

		#endregion

		#region Setup/Teardown

		protected override void Awake()
		{
			base.Awake();

			// Components start enabled; this keeps Update, which dereferences TournamentData, from
			// running before the model and icon controller are both set.
			this.enabled = false;
		}

		protected virtual void Update()
		{
			// Polling needs a player ID of at least 1; the in-progress check keeps at most one
			// info request in flight.
			if( this.TournamentData.IsInGroup() == false   ||
				this.CanRequestUpdates == false            ||
				this.Client.Records.Player.ID < 1          ||
				this.InfoCallInProgress == true )
				return;

			//? NOTE: We're letting the backend respond if the player is no longer in a tournament
			if( this.NextUpdate.CompareTo( DateTime.Now ) <= 0 )
			{
				// Moving the deadline before sending makes later frames wait a full interval
				// unless GenerateNextUpdate replaces it.
				this.NextUpdate = DateTime.Now + TimeSpan.FromSeconds( this.RefreshInterval );

				this.SubmitInfoRequest();
			}
		}

		protected virtual void OnDestroy()
		{
			if( this.TournamentData != null )
			{
				this.TournamentData.UpdateTournamentEvent.RemoveListener( this.HandleTournamentDataUpdated );
				this.TournamentData = null;
			}
		}

		public override void StartService()
		{
			base.StartService();

			this.NextUpdate = DateTime.Now + TimeSpan.FromSeconds( this.RefreshInterval );

			// Heard before the model, so a feature switched back on restores the model before it updates.
			this.Client.Records.TournamentFeatureData.OnChanged.AddListener( this.JPTournamentDataRecord );
			this.TournamentData = new JPTournamentDataModel();

			this.TournamentData.UpdateTournamentEvent.AddListener( this.HandleTournamentDataUpdated );
		}

		/// <summary>
		/// Disabling stashes the model and nulls TournamentData, which also disables the component;
		/// enabling restores the stashed model, or keeps the current one when none was stashed.
		/// </summary>
		private void JPTournamentDataRecord(JPTournamentDataRecord feature)
		{
			if( feature.Enabled == false )
			{
				this.SavedModel = this.TournamentData;
				this.TournamentData = null;
			}
			else
			{
				this.TournamentData = this.SavedModel ?? this.TournamentData;
			}
		}

		#endregion

		#region Update Control Functions

		public void StartUpdates()
		{
			this.CanRequestUpdates = true;
		}

		public void SuspendUpdates()
		{
			this.CanRequestUpdates = false;
		}

		#endregion

		#region Data Processing

		/// <summary>
		/// Scored with an award pending: queue the award popup with this service as delegate and
		/// suspend polling; since that path needs CanRequestUpdates, later updates queue no second
		/// popup. Scored without an award pending: collect silently unless a collection is running.
		/// Unscored: only reschedule the next poll.
		/// </summary>
		public void HandleTournamentDataUpdated(JPTournamentDataModel data)
		{
			if( data.TournamentScored() == true )
			{
				if( data.AwardPending() == true )
				{
					if( this.CanRequestUpdates == true )
					{
						this.Client.PopupManager.AddPopup( new JPDelegatedPopupRequest<IJPTournamentAwardDelegate>( "TournamentAwardPanel", PopupPriority.Standard, JPPopupType.General, this, true ) );
						this.SuspendUpdates();
					}
				}
				else if( this.CollectionPending == false )
				{
					this.CollectionPending = true;

					this.StartCoroutine( CollectAwardRoutine( delegate(bool success)
					{
						this.CollectionPending = false;
					} ) );
				}
			}
			else
			{
				this.GenerateNextUpdate();
			}
		}

		/// <summary>
		/// A zero delay from the model falls back to RefreshInterval: for example 12.5 gives a poll
		/// 12.5 s from now, while 0 with a RefreshInterval of 60 gives one 60 s from now.
		/// </summary>
		protected void GenerateNextUpdate()
		{
			double	nextCall = this.TournamentData.TimeToNextUpdate();

			if( nextCall == 0 )
				nextCall = this.RefreshInterval;

			this.NextUpdate = DateTime.Now + TimeSpan.FromSeconds( nextCall );
		}

		#endregion

		#region Server Functions

		protected void SubmitInfoRequest()
		{
			// Cleared in both the success and error callbacks, so Update resumes polling after
			// either outcome.
			this.InfoCallInProgress = true;

			JPTournamentInfoRequest		request = new JPTournamentInfoRequest( this.Client.Records.Player.ID );

			(this.Client.Server as IJPServerService).Send<JPServerResponse>( request, null, delegate(JPServerResponse response)
			{
				// Tournament data model is updated by the record watcher
				this.InfoCallInProgress = false;
			}, null, delegate(Exception exception)
			{
				// Only timeouts raise a popup; other failures just clear the flag.
				if( exception is SGServerTimeoutException )
					this.Client.PopupManager.AddPopup( new JPErrorPopupRequest( new JPErrorPopupData( exception, null, null ) ) );

				this.InfoCallInProgress = false;
			} );
		}

		#endregion

		#region Public Functions

		public float PlacePrizeDistribution(TournamentPlace place)
		{
			return this.TournamentPrizeDistribution[place];
		}

		#endregion

		#region Sidebar Functions

		public override void SidebarContent(IJPSidebarController callback, JPSidebarContentAdded finished)
		{
			this.StartCoroutine( this.CreateSidebarContent( callback, finished ) );
		}

		public override void UnloadSidebarContent(IJPSidebarController sidebar, UnityEngine.Events.UnityAction<bool> complete)
		{
			// Removes the first tournament content and tab found, if any. Unity's Destroy is
			// deferred to the end of the frame, so complete(true) is reported before they are
			// gone.
			var inTslotTournamentController = sidebar.Contents.gameObject.GetComponentInChildren<JPInSlotTournamentController>();
			if (inTslotTournamentController != null)
			{
				Destroy(inTslotTournamentController.gameObject);
			}
			
			var tournamentTabController = sidebar.Tabs.gameObject.GetComponentInChildren<JPTournamentTabController>();
			if (tournamentTabController != null)
			{
				Destroy(tournamentTabController.gameObject);
			}

			complete( true );
		}

		#endregion

		#region Display Support Functions

		public void IconForPlayer(JPTournamentLeaderRankRecord player, JPSpriteResponse requestedImage)
		{
			this.StartCoroutine( this.GetIcon( player, delegate(Sprite icon)
			{
				if( requestedImage != null )
					requestedImage( icon );
			} ) );
		}

		public void IconForCurrentPlayer(JPSpriteResponse requestedImage)
		{
			// A Facebook ID gets the downloaded profile picture; otherwise GuestIcon gives the
			// current player the Blaze icon.
			if( string.IsNullOrEmpty( this.Client.Records.Player.FacebookId ) == false )
			{
				this.StartCoroutine( this.GetFacebookIconForCurrentPlayerRoutine( requestedImage ) );
			}
			else
			{
				this.GuestIcon( this.Client.Records.Player.ID, requestedImage );
			}
		}

		protected IEnumerator GetFacebookIconForCurrentPlayerRoutine(JPSpriteResponse requestedImage)
		{
			yield return this.StartCoroutine( this.Client.FacebookService.DoDownloadFacebookPicture( this.Client.Records.Player.FacebookId ) );

			requestedImage( this.Client.FacebookService.GetFacebookPicture( this.Client.FacebookService.UserId ) );
		}

		protected IEnumerator GetIcon(JPTournamentLeaderRankRecord player, JPSpriteResponse image)
		{
			if( this.IsFacebookUser( player ) == true )
			{
				yield return this.StartCoroutine( this.Client.FacebookService.DoDownloadFacebookPicture( player.UserId ) );

				image( this.Client.FacebookService.GetFacebookPicture( player.UserId ) );
			}
			else
			{
				this.GuestIcon( player.PlayerId, image );
			}

			yield return null;
		}

		public Sprite PlaceIconForRank(int place)
		{
			return this.PlayerIcons.RankIconForPlace( place );
		}

		public Sprite AwardIconForRank(int place)
		{
			return this.PlayerIcons.AwardIconForPlace( place );
		}

		protected bool IsFacebookUser(JPTournamentLeaderRankRecord player)
		{
			// Exact, case-sensitive match; null or empty platforms count as guests.
			return ( string.IsNullOrEmpty( player.PlayerPlatform ) == false && player.PlayerPlatform.Equals( "facebook" ) == true );
		}

		protected bool IsCurrentPlayer(JPTournamentLeaderRankRecord player)
		{
			return this.IsCurrentPlayer( player.PlayerId );
		}

		protected bool IsCurrentPlayer(int playerId)
		{
			JPTournamentLeaderRankRecord	player = this.TournamentData.CurrentPlayer();

			if( player == null )
				return false;

			if( player.PlayerId != playerId )
				return false;

			return true;
		}

		#endregion

		#region Service Functions

		/// <summary>
		/// Only a present model with the player in a group gets content. One load request carries
		/// the icon controller when none is set, plus the content and tab prefabs named by the JSON
		/// fields; the loop yields each frame until it is done.
		/// </summary>
		protected IEnumerator CreateSidebarContent( IJPSidebarController sidebar, JPSidebarContentAdded callback )
		{
			if( this.TournamentData != null   &&
				this.TournamentData.IsInGroup() == true )
			{
				if( this.Client.Records.InGroup("tournament") ){}

				JPAssetServiceLoadRequest			request = new JPAssetServiceLoadRequest();
				GameObject							content = null;
				JPSidebarTab						tabTransform = null;

				if( this.PlayerIcons == null )
				{
					request.AddAsset( "PlayerIconController", true, true, 1, delegate(GameObject instance, int index)
					{
						this.PlayerIcons = instance.GetComponent<JPPlayerIconController>();
						this.PlayerIcons.gameObject.transform.SetParent( this.gameObject.transform );
					} );
				}

				request.AddAsset( ContentPrefabName, true, true, 1, delegate(GameObject instance, int index)
				{
					content = instance;
				} );

				request.AddAsset( this.TabPrefabName, true, true, 1, delegate(GameObject instance, int index)
				{
					tabTransform = instance.GetComponent<JPSidebarTab>();
				} );
				
				this.Broadcast( request );

				while( request.IsDone == false )
				{
					yield return null;
				}

				// If there's an exception, then rethrow it
				if( request.Exception != null )
					throw request.Exception;

				// A load failure was rethrown above, ending the coroutine, so neither this call
				// nor the callback runs then; otherwise the callback runs even when nothing was
				// added.
				sidebar.AddSidebarContent( content, tabTransform );
			}
			
			callback();
		}

		protected void GuestIcon(int playerId, JPSpriteResponse requestedIcon)
		{
			if( playerId == this.Client.Records.Player.ID )
				requestedIcon( this.PlayerIcons.Blaze );
			else
				requestedIcon( this.PlayerIcons.IconForPlayer( playerId ) );
		}

		#endregion

		#region IJPTournamentAwardDelegate

		public void CollectAward(UnityAction<bool> completion)
		{
			this.StartCoroutine( CollectAwardRoutine( completion ) );
		}

		public void CollectAndShare(int rank, decimal award, UnityAction<bool> completion)
		{
			this.StartCoroutine( ShareAwardRoutine( rank, award, completion ) );
		}

		/// <summary>
		/// Payout and credits are captured before the request for the success handler: credits of
		/// 1,000 at start and 1,500 at response report a win of 500, but only when the contribution
		/// and captured payout are both above zero.
		/// </summary>
		protected IEnumerator CollectAwardRoutine(UnityAction<bool> completion)
		{
			bool				collectionInProgress = true;
			bool				collectionSuccessful = false;
			Exception			error = null;

			// Capture contents of data model
			decimal				awardPending = TournamentData.Payout();
			long				originalCredits = Client.Records.Player.Credits;

			JPTournamentCollectRequest		request = new JPTournamentCollectRequest( this.Client.Records.Player.ID );

			(this.Client.Server as IJPServerService).Send<JPServerResponse>( request, null, delegate(JPServerResponse response)
			{
				if( this.Client.Records.TournamentFeatureData.Value.Contribution > 0 &&
					awardPending > 0 )
				{
					long amountCollected = this.Client.Records.Player.Credits - originalCredits;

					this.Client.Broadcast(new TournamentAnalyticsEvent(AnalyticsTournamentEventType.Win, amountCollected));
				}
				
				 (this.Client.Slots as IJPSlotGameService).RollupMoney(this.Client.Records.Player.Credits, delegate(bool complete)
				{
				} );

				collectionInProgress = false;
				collectionSuccessful = true;
				
			}, null, delegate(Exception exception)
			{
				error = exception;

				collectionInProgress = false;
			} );

			// Either callback ends the wait: success clears collectionInProgress and failure sets
			// error.
			while( collectionInProgress == true && error == null )
			{
				yield return null;
			}

			// Handle callback on coroutine failure
			if( error != null )
			{
				completion( false );

				if( error is SGServerTimeoutException )
					this.Client.PopupManager.AddPopup( new JPErrorPopupRequest( new JPErrorPopupData( error, null, null ) ) );
			}
			else
			{
				completion( collectionSuccessful );
			}

			// Runs after completion on success and failure alike, so the model is reset even when
			// the call failed.
			TournamentData.ResetTournament();
		}

		/// <summary>
		/// With a Facebook ID, the win is posted only after a successful collection and the
		/// completion gets that result; the award uses current-culture group separators, for
		/// example 1234567 as "1,234,567" in English. Otherwise the completion goes straight to the
		/// collection.
		/// </summary>
		protected IEnumerator ShareAwardRoutine(int rank, decimal award, UnityAction<bool> completion)
		{
			if( string.IsNullOrEmpty( this.Client.Records.Player.FacebookId ) == false )
			{
				bool				proceed = true;
				Exception			err = null;

				yield return this.StartCoroutine( CollectAwardRoutine( delegate(bool success)
				{
					proceed = success;
				} ) );

				if( proceed == true )
				{
					this.Client.FacebookService.PostTournamentWin( rank, string.Format( "{0:n0}", award ) );
				}

				completion( proceed );
			}
			else
			{
				yield return this.StartCoroutine( CollectAwardRoutine( completion ) );
			}
		}

		#endregion
	}
}
