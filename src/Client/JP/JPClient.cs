/*
 * Singleton game client that holds the current and previous game state, Json-configured asset
 * names and service interfaces, and wires up the QA tools and store links. Setting CurrentState
 * records the old state and broadcasts a GameStateChangeEvent, but only when the value changes.
 * Awake starts the client in IntroLoading. InitializeConfiguredServices copies the player from the
 * Records service once the base class has set the services up. Each frame, Update checks the cheat
 * flag in Records before it opens the QA tools.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RENNOTIA.Client.JP
{	
	public class JPClient : 
		SGClient<JPClient>,
		IJPClient
	{
		[JsonIgnore]
		private GameState _currentState;

		[JsonIgnore]
		private GameState _previousState;

		/// <summary>
		/// Assigning the state it already holds does nothing: PreviousState is not touched and no
		/// event is broadcast.
		/// </summary>
		public GameState CurrentState {
			get {
				return _currentState;
			}
			set {	
 				if (value != CurrentState) {
					// PreviousState is updated before the broadcast, so GameStateChangeEvent
					// listeners can already read both the old and the new state.
					PreviousState = _currentState;
					_currentState = value;
					Broadcast (new GameStateChangeEvent (_currentState));
				}							
			}
		}
		
		public GameState PreviousState {
			get {
				return _previousState;
			}
			set {							
				_previousState = value;
			}
		}				
	
		/// <summary>
		/// The Order values set the order in which Json.NET writes these properties; the negative
		/// ones put the asset names and drag threshold ahead of the services.
		/// </summary>
		[JsonProperty("CanvasAssetName", Order=-101)]
		protected string CanvasAssetName {			
			get;
			private set;
		}

		[JsonProperty("PopupCanvasAssetName", Order=-100)]
		protected string PopupCanvasAssetName {			
			get;
			private set;
		}
		
		[JsonProperty("LoginObjectName", Order=-99)]
		protected string LoginObjectName {			
			get;
			private set;
		}
		
		[JsonProperty("PopupName", Order=-98)]
		protected string PopupName {			
			get;
			private set;
		}
		
		[JsonProperty("DragThreshold", Order=-97)]
		public int dragThreshold {			
			get;
			private set;
		}		
	
		protected int MinimumVersion {
			get;
			set;
		}
	
		public Transform Canvas {
			get;
			set;
		}
	
		public Transform PopupCanvas {
			get;
			set;
		}
		
		/// <summary>
		/// Holds the QA tools instance so later triggers reactivate it instead of loading the
		/// prefab again; Unity's null check also treats a destroyed object as null, so the next
		/// trigger then creates a fresh one.
		/// </summary>
		public GameObject qaToolsGO;

		public int lastSlotTrackPanel = -1;
		
		[JsonProperty("Records", Order=-10)]
		public IJPRecordsService Records {
			get;
			private set;			
		}
				
		[JsonProperty("Compression", Order=5)]
		public ISGCompressionService Compression {
			get;
			private set;			
		}				
		
		[JsonProperty("PopupManager", Order=7)]
		public IJPPopupManagerService PopupManager {
			get;
			private set;
		}
		
		[JsonProperty("LoginService", Order=8)]
		public IJPLoginService LoginService {
			get;
			private set;
		}
		
		[JsonProperty("FacebookService", Order=9)]
		public IJPFacebookService FacebookService {
			get;
			private set;
		}

		[JsonProperty("AnalyticsService", Order=15)]
		public ISGAnalyticsService Analytics {
			get;
			private set;
		}
		
		[JsonProperty("StoreService", Order=16)]
		public IJPStoreService StoreService {
			get;
			private set;
		}				
		
		[JsonProperty("PurchaseService", Order=17)]
		public IJPPurchaseService PurchaseService {
			get;
			private set;			
		}				
		
		[JsonProperty("AppLovinService", Order=18)]
		public IJPAppLovinService AppLovinService {
			get;
			private set;
		}
		
		[JsonProperty("TournamentModel", Order=20)]
		public IJPTournamentService TournamentService  {
			get;
			private set;
		}
		
		[JsonProperty("AdjustService", Order=21)]
		public ISGAdjustService AdjustService {
			get;
			private set;
		}
		
		[JsonProperty("CrittercismService", Order=22)]
		public ISGCrittercismService CrittercismService {
			get;
			private set;
		}
		
		[JsonProperty("JPSneakPeekFeatureService", Order=23)]
		public IJPSneakPeekFeatureService SneakPeekFeatureService {
			get;
			private set;
		}	
		
		[JsonProperty("GameListService", Order=24)]
		public IJPGameListService GameListService {
			get;
			private set;
		}
				
		[JsonProperty("DailyBonusService", Order=26)]
		public IJPDailyBonusService DailyBonusService {
			get;
			private set;
		}	
				
		[JsonProperty("HeartbeatService", Order=27)]
		public IJPHeartbeatService HeartbeatService {
			get;
			private set;
		}					

		[JsonProperty("TapjoyService", Order=28)]
		public ISGTapjoyService TapjoyService {
			get;
			private set;
		}	

		[JsonProperty("PlayerConversionService", Order=29)]
		public IJPPlayerConversionService PlayerConversion {
			get;
			set;
		}			
				
		[JsonProperty("UpsightService", Order=30)]
		public ISGUpsightService UpsightService {
			get;
			private set;
		}	
		
		[JsonProperty("SessionService", Order=31)]
		public IJPSessionService SessionService {
			get;
			private set;
		}	
		
		protected override void Awake() 
		{		
			// The base Awake runs first, then an AudioListener is added to this GameObject and the
			// starting state is set through the property, so the usual change handling applies.
			base.Awake ();	
			gameObject.AddComponent<AudioListener> ();
			CurrentState = GameState.IntroLoading;
		}

		private void Update()
		{
			// The null checks cover the time before Records and its CanCheat setting exist;
			// without cheats enabled nothing happens.
			if(Records != null && Records.CanCheat != null && Records.CanCheat.Enabled)
			{
				// touchCount stays at 3 for every frame the fingers are held, so this branch runs
				// repeatedly; only the first pass instantiates, and later passes just call
				// SetActive(true).
				if(Input.touchCount == 3 || Input.GetKeyDown(KeyCode.F8))
				{
					if(qaToolsGO == null)
					{
						qaToolsGO = (GameObject) Instantiate(Resources.Load("Prefabs/QAToolsCamera"));
					}
					else
					{
						qaToolsGO.SetActive(true);
					}
				}
			}
		}
		
		protected void QuitApplication() 
		{
			Application.Quit ();
		}
		
		protected void GoToAppStore ()
		{
			Logger.Log ("~~~ GOING TO THE STORE ~~~");		
			// Chooses a store link by legacy platform; android and androidHD share one link, and a
			// platform not listed opens nothing.
			switch (Device.LegacyPlatform) {
			case SGLegacyPlatform.android:
			case SGLegacyPlatform.androidHD:
				Application.OpenURL("market://details?id=com.example.slotsapp");
				break;
			case SGLegacyPlatform.iOS:
				Application.OpenURL("https://itunes.apple.com/us/app/casino-slots/id000000001&ls=1&mt=8");
				break;
			case SGLegacyPlatform.iOSHD:
				Application.OpenURL("https://itunes.apple.com/us/app/casino-slots-hd/id000000002&ls=1&mt=8");
				break;			
			case SGLegacyPlatform.kindle:
				Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.example.slotsapp");
				break;						
			}
		}
		
		protected override void InitializeConfiguredServices ()
		{
			// The base initialization must have set Records before this line, since the player is
			// read from it.
			base.InitializeConfiguredServices ();
			Player = Records.Player;		
		}
	}
}
