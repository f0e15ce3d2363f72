/*
 * Extended client contract that adds current and previous game state, records, UI canvases, and
 * one accessor for each feature service: analytics, popups, login, Facebook, store, purchase, ads,
 * tournaments, sessions and more.
 */
using System;
using UnityEngine.Events;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// The base interfaces listed after ISGClient are already inherited through it, so they add no
	/// members.
	/// </summary>
	public interface IJPClient : IDisposable, ISGClient, ISGServiceProvider, ISGBroadcaster, ISGMonoBehaviour
	{
		/// <summary>
		/// These members redeclare ISGClient members with the same types and hide them. A single
		/// public property on an implementing class satisfies both declarations.
		/// </summary>
		string Version { get; }
        int ShortVersion { get; }
        int BuildNumber { get; }
        GameState CurrentState { get; set; }
        GameState PreviousState { get; set; }
		int AndroidBundleVersionCode { get; }
		IJPRecordsService Records { get; }
		Transform Canvas { get; set; }
		Transform PopupCanvas { get; set; }

		/// <summary>
		/// Compression also redeclares the ISGClient accessor, so the same hiding rule applies.
		/// </summary>
		ISGCompressionService Compression { get; }
		ISGAnalyticsService Analytics { get; }
		IJPPopupManagerService PopupManager { get; }
		IJPLoginService LoginService { get; }
		IJPFacebookService FacebookService { get; }
		IJPStoreService StoreService { get; }
		IJPPurchaseService PurchaseService { get; }
		IJPAppLovinService AppLovinService { get; }
		IJPTournamentService TournamentService { get; }
		ISGAdjustService AdjustService { get; }
		ISGCrittercismService CrittercismService { get; }
		IJPSneakPeekFeatureService SneakPeekFeatureService { get; }
		IJPGameListService GameListService { get; }
		IJPDailyBonusService DailyBonusService { get; }
		IJPHeartbeatService HeartbeatService { get; }
		ISGTapjoyService TapjoyService { get; }
		IJPPlayerConversionService PlayerConversion { get; }
		ISGUpsightService UpsightService { get; }
		IJPSessionService SessionService { get; }
	}
}
