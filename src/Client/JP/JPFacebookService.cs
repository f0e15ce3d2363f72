/*
 * Extends the shared Facebook service with Graph queries for permissions, friends and likes,
 * invite and gift request dialogs, a profile-picture sprite cache, and preset feed posts whose
 * image URLs depend on the client environment. Query strings, limits, dialog texts and picture
 * settings are filled from JSON through the JsonProperty members. The gift list and the
 * already-gifted and already-invited id lists mirror the client's gift records through listeners
 * attached in StartService and detached in OnDestroy. Each Do... coroutine runs DoAPICall, stores
 * the parsed result on a model and announces it with Broadcast. HasPermission reads the model that
 * DoCheckPermissions fills, so the friend and likes queries and both request dialogs depend on a
 * completed CheckPermissions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Newtonsoft.Json;
using Facebook;

namespace RENNOTIA.Client.JP {
	/// <summary>
	/// With OptIn serialization Json.NET reads and writes only members marked JsonProperty, so the
	/// query strings, limits and texts below come from configuration data, while the runtime models
	/// and caches are never serialized.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class JPFacebookService : SGFacebookService, IJPFacebookService {

		/// <summary>
		/// The Graph API version prefix. Every query and picture URL starts with it, so any path
		/// string concatenated after it must supply its own separator.
		/// </summary>
		[JsonProperty("apiVersion")]
		private string m_apiVersion;

		/// <summary>
		/// The path appended to APIVersion by DoCheckPermissions. The response is parsed into
		/// permissionsModel.
		/// </summary>
		[JsonProperty("permissionsQuery")]
		private string m_permissionsQuery;

		/// <summary>
		/// The path that DoGetLikesApp combines with '/' and FB.AppId.
		/// </summary>
		[JsonProperty("likesQuery")]
		private string m_likesQuery;

		/// <summary>
		/// The path for the invitable-friends request, sent with the fields name, id and picture.
		/// </summary>
		[JsonProperty("invitableFriendsQuery")]
		private string m_invitableFriendsQuery;

		/// <summary>
		/// The path for the playing-friends request, sent with the fields name and id.
		/// </summary>
		[JsonProperty("playingFriendsQuery")]
		private string m_playingFriendsQuery;
		//Listing permission names explicitly to make them easier and clearer to find in the prefab
		[JsonProperty("installedPermissionName")]
		public string InstalledPermissionName { get; private set; }
		
		/// <summary>
		/// Like the other permission-name properties, this is filled only by deserialization
		/// because of the private setter. The value is the key HasPermission looks up in
		/// permissionData.
		/// </summary>
		[JsonProperty("basicInfoPermissionName")]
		public string BasicInfoPermissionName { get; private set; }
		
		[JsonProperty("publicProfilePermissionName")]
		public string PublicProfilePermissionName { get; private set; }
		
		/// <summary>
		/// This is the permission checked before the friend queries and before the invite and gift
		/// dialogs.
		/// </summary>
		[JsonProperty("userFriendsPermissionName")]
		public string UserFriendsPermissionName { get; private set; }
		
		[JsonProperty("bookmarkedPermissionName")]
		public string BookmarkedPermissionName { get; private set; }
		
		[JsonProperty("publishActionsPermissionName")]
		public string PublishActionsPermissionName { get; private set; }
		
		/// <summary>
		/// This is the permission checked by DoGetLikesApp.
		/// </summary>
		[JsonProperty("userLikesPermissionName")]
		public string UserLikesPermissionName { get; private set; }
		
		[JsonProperty("emailPermissionName")]
		public string EmailPermissionName { get; private set; }
		
		/// <summary>
		/// These protected wrappers give subclasses read access to the private JSON-backed fields.
		/// Their private setters keep writes inside this class.
		/// </summary>
		protected string APIVersion { get{ return m_apiVersion; } private set{ m_apiVersion = value; } }
		protected string PermissionsQuery { get{ return m_permissionsQuery; } private set{ m_permissionsQuery = value; } }	
		protected string LikesQuery { get{ return m_likesQuery; } private set{ m_likesQuery = value; } }	
		protected string InvitableFriendsQuery { get{ return m_invitableFriendsQuery; } private set{ m_invitableFriendsQuery = value; } }		
		protected string PlayingFriendsQuery { get{ return m_playingFriendsQuery; } private set{ m_playingFriendsQuery = value; } }
		
		/// <summary>
		/// The form-data key that carries InvitableFriendsLimit or PlayingFriendsLimit in the
		/// friend queries.
		/// </summary>
		[JsonProperty("apiLimitKeyword")]
		protected string APILimitKeyword { get; private set; }
		
		[JsonProperty("invitableFriendsLimit")]
		protected int InvitableFriendsLimit { get; private set; }
		
		[JsonProperty("playingFriendsLimit")]
		protected int PlayingFriendsLimit { get; private set; }
		
		[JsonProperty("giftTitle")]
		protected string GiftTitle { get; private set; }
		
		[JsonProperty("giftMessage")]
		protected string GiftMessage { get; private set; }
		
		[JsonProperty("giftData")]
		protected string GiftData { get; private set; }
		
		[JsonProperty("inviteTitle")]
		protected string InviteTitle { get; private set; }
		
		[JsonProperty("inviteMessage")]
		protected string InviteMessage { get; private set; }
		
		/// <summary>
		/// This is passed as the only entry of the list argument to AppRequest in GiftFriends.
		/// NonAppUserSpecifier plays the same role in InviteFriends.
		/// </summary>
		[JsonProperty("appUserSpecifier")]
		protected string AppUserSpecifier { get; private set; }
		
		[JsonProperty("nonAppUserSpecifier")]
		protected string NonAppUserSpecifier { get; private set; }
		
		[JsonProperty("achievementFeedUrl")]
		protected string AchievementFeedUrl { get; private set; }
		
		[JsonProperty("feedAchievementIdPrefix")]
		protected string FeedAchievementIdPrefix { get; private set; }
		
		[JsonProperty("bigWinFeedUrl")]
		protected string BigWinFeedUrl { get; private set; }
		
		[JsonProperty("levelUpFeedUrl")]
		protected string LevelUpFeedUrl { get; private set; }

		[JsonProperty("slotUnlockFeedUrl")]
		protected string SlotUnlockFeedUrl { get; private set; }

		[JsonProperty("achievementFeedReferenceName")]
		protected string AchievementFeedReferenceName { get; private set; }

		[JsonProperty("bigWinFeedReferenceName")]
		protected string BigWinFeedReferenceName { get; private set; }

		[JsonProperty("levelUpFeedReferenceName")]
		protected string LevelUpFeedReferenceName { get; private set; }

		[JsonProperty("slotUnlockFeedReferenceName")]
		protected string SlotUnlockFeedReferenceName { get; private set; }

		[JsonProperty("feedUrlExtension")]
		protected string FeedUrlExtension { get; private set; }
		
		/// <summary>
		/// Sent as the width and height query parameters of each picture URL. For example, 50 and
		/// 50 give "/{id}/picture?width=50&amp;height=50".
		/// </summary>
		[JsonProperty("pictureWidth")]
		protected int PictureWidth { get; private set; }
		
		[JsonProperty("pictureHeight")]
		protected int PictureHeight { get; private set; }

		/// <summary>
		/// FlushAllFacebookPicturesIfOverLimit compares the cache count against this value.
		/// Exceeding it clears the whole cache rather than trimming it.
		/// </summary>
		[JsonProperty("cachedPictureLimit")]
		protected int CachedPictureLimit { get; private set; }

		/// <summary>
		/// Null until a permissions query succeeds. After that it is replaced on each successful
		/// DoCheckPermissions.
		/// </summary>
		[JsonIgnore]
		public FacebookPermissionsModel permissionsModel { get; protected set; }
		[JsonIgnore]
		public FacebookPlayingFriendsModel playingFriendsModel { get; protected set; }
		[JsonIgnore]
		public FacebookGetInvitableFriendsModel invitableFriendsModel { get; protected set; }

		/// <summary>
		/// The cache of downloaded profile pictures, keyed by Facebook id. The sprites' textures
		/// are destroyed when entries are flushed.
		/// </summary>
		[JsonIgnore]
		protected Dictionary<string, Sprite> pictureSprites {get; set;}
		/// <summary>
		/// The URLs currently being fetched. Concurrent DoDownloadFacebookPicture calls for the
		/// same URL wait on this list instead of issuing a second request.
		/// </summary>
		[JsonIgnore]
		protected List<string> activePictureDownloads {get; set;}
		/// <summary>
		/// The next three lists are created in Initialize and are null before it runs.
		/// HandleGiftsUpdated and the two id handlers replace them wholesale with copies of the
		/// record data.
		/// </summary>
		private List<JPGiftModel> giftModel { get; set;}
		private List<string> alreadyGiftedIdsModel { get; set;}
		private List<string> alreadyInvitedIdsModel { get; set;}

		/// <summary>
		/// The base initialization runs first, then the caches and mirrors start empty. Every later
		/// method that reads them assumes Initialize has already been called.
		/// </summary>
		public override void Initialize(ISGClient provider) {
			base.Initialize(provider);

			pictureSprites = new Dictionary<string, Sprite>();
			activePictureDownloads = new List<string>();
			giftModel = new List<JPGiftModel>();
			alreadyGiftedIdsModel = new List<string>();
			alreadyInvitedIdsModel = new List<string>();
		}

		/// <summary>
		/// Wires this service to login-cancel and lobby events and to the gift record's change
		/// events. It assumes Client is an IJPClient whose Records and GiftsData are already
		/// present, since it dereferences them without checks.
		/// </summary>
		public override void StartService() {
			Add<SGFacebookLoginCancelledException>(HandleFacebookLoginCancelled);
			(Client as IJPClient).Records.GiftsData.Value.GiftsUpdated.AddListener(HandleGiftsUpdated);
			(Client as IJPClient).Records.GiftsData.Value.Friends.AlreadyGiftedIdsUpdated.AddListener(HandleAlreadyGiftedIdsUpdated);
			(Client as IJPClient).Records.GiftsData.Value.Friends.AlreadyInvitedIdsUpdated.AddListener(HandleAlreadyInvitedIdsUpdated);

			Add<LobbyRequest>(HandleLogoutEvent);
		}

		/// <summary>
		/// Removes exactly the handlers StartService attached, and skips the record listeners when
		/// GiftsData is missing.
		/// </summary>
		protected override void OnDestroy() {
			//The FacebookService handles Destroy events normally, but when our Client object is null, our services are no longer reliable
			if(Client != null && (Client as IJPClient).Records != null) {
				Remove<SGFacebookLoginCancelledException>(HandleFacebookLoginCancelled);
				Remove<LobbyRequest>(HandleLogoutEvent);
				if((Client as IJPClient).Records.GiftsData != null) {
					(Client as IJPClient).Records.GiftsData.Value.GiftsUpdated.RemoveListener(HandleGiftsUpdated);
					(Client as IJPClient).Records.GiftsData.Value.Friends.AlreadyGiftedIdsUpdated.RemoveListener(HandleAlreadyGiftedIdsUpdated);
					(Client as IJPClient).Records.GiftsData.Value.Friends.AlreadyInvitedIdsUpdated.RemoveListener(HandleAlreadyInvitedIdsUpdated);
				}
			}
		}

		public bool HasPermission(string permissionName) {
			// True only when the permission is listed and granted. permissionsModel is set only by
			// DoCheckPermissions, so until that has completed this returns false.
			if(permissionsModel != null && permissionsModel.permissionData != null && permissionsModel.permissionData.ContainsKey(permissionName) && permissionsModel.permissionData[permissionName]) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fire-and-forget wrapper. The result is only observable through the callbacks or the
		/// broadcast event.
		/// </summary>
		public void CheckPermissions(UnityAction onSuccess = null, UnityAction<Exception> onError = null) {
			StartCoroutine(DoCheckPermissions(onSuccess, onError));
		}
		/// <summary>
		/// On success, permissionsModel is rebuilt from the response text and a permissions-updated
		/// event is broadcast before onSuccess runs. Errors go to onError, or are thrown inside
		/// DoAPICall's callback when onError is null.
		/// </summary>
		public IEnumerator DoCheckPermissions(UnityAction onSuccess = null, UnityAction<Exception> onError = null) {
			yield return StartCoroutine(DoAPICall(APIVersion + PermissionsQuery, result => {
				permissionsModel = Serializer.Deserialize<FacebookPermissionsModel>(result.Text);
				JPFacebookPermissionsUpdatedEvent evt = new JPFacebookPermissionsUpdatedEvent(this);
				Broadcast(evt);
				if(onSuccess != null) {
					onSuccess();
				}
			}, onError));
			yield break;	
		}

		public void GetPlayingFriends(UnityAction onSuccess = null, UnityAction<Exception> onError = null) {
			StartCoroutine(DoGetPlayingFriends(onSuccess, onError));
		}
		/// <summary>
		/// Queries friends only when the user-friends permission is granted. The request limit
		/// comes from PlayingFriendsLimit under the key APILimitKeyword.
		/// </summary>
		public IEnumerator DoGetPlayingFriends(UnityAction onSuccess = null, UnityAction<Exception> onError = null) {
			if(HasPermission(UserFriendsPermissionName)) {

				Dictionary<string,string> formData = new Dictionary<string,string>();
				formData.Add("fields", "name,id");
				formData.Add(APILimitKeyword, PlayingFriendsLimit.ToString());

				yield return StartCoroutine(DoAPICall(APIVersion + PlayingFriendsQuery, result => {
					// The model is replaced entirely, and the update event is broadcast before
					// onSuccess runs.
					playingFriendsModel = JsonConvert.DeserializeObject<FacebookPlayingFriendsModel>(result.Text);
					Log("FacebookService friendsModel Friends received: " + playingFriendsModel.friendData.Count);
					JPFacebookPlayingFriendsUpdatedEvent evt = new JPFacebookPlayingFriendsUpdatedEvent(this);
					Broadcast(evt);
					if(onSuccess != null) {
						onSuccess();
					}
				}, onError, formData));

			} else {
				// Without the permission no request is made. The exception is handed to onError,
				// or thrown out of the coroutine when no handler is given.
				Exception ex = new SGFacebookException(this as ISGFacebookService, "Requested to get playing friends without the facebook permission to do so.");
				if(onError != null) {
					onError(ex);
				} else {
					throw ex;
				}
				yield break;
			}
			yield break;
		}
		
		public void GetInvitableFriends(UnityAction onSuccess = null, UnityAction<Exception> onError = null) {
			StartCoroutine(DoGetInvitableFriends(onSuccess, onError));
		}
		/// <summary>
		/// Mirrors DoGetPlayingFriends but also requests picture data and uses
		/// InvitableFriendsLimit. It fills invitableFriendsModel and broadcasts the
		/// invitable-friends event.
		/// </summary>
		public IEnumerator DoGetInvitableFriends(UnityAction onSuccess = null, UnityAction<Exception> onError = null) {
			if(HasPermission(UserFriendsPermissionName)) {

				Dictionary<string,string> formData = new Dictionary<string,string>();
				formData.Add("fields", "name,id,picture");
				formData.Add(APILimitKeyword, InvitableFriendsLimit.ToString());
				
				yield return StartCoroutine(DoAPICall(APIVersion + InvitableFriendsQuery, result => {
					invitableFriendsModel = JsonConvert.DeserializeObject<FacebookGetInvitableFriendsModel>(result.Text);
					Log("FacebookService invitableFriendsModel Friends received: " + invitableFriendsModel.friendData.Count);
					JPFacebookInvitableFriendsUpdatedEvent evt = new JPFacebookInvitableFriendsUpdatedEvent(this);
					Broadcast(evt);
					if(onSuccess != null) {
						onSuccess();
					}
				}, onError, formData));

			} else {
				Exception ex = new SGFacebookException(this as ISGFacebookService, "Requested to get invitable friends without the facebook permission to do so.");
				if(onError != null) {
					onError(ex);
				} else {
					throw ex;
				}
				yield break;
			}
			yield break;
		}
		
		/// <summary>
		/// Opens the invite dialog when the user-friends permission is granted. Without it, only a
		/// log line is written. Empty arrays are passed on as null, the same as an omitted
		/// argument.
		/// </summary>
		public void InviteFriends(string[] idsToSendTo = null, string[] idsToExclude = null) {
			if(HasPermission(UserFriendsPermissionName)) {
				string[] suggestedIds = null;
				string[] excludedIds = null;
				if(idsToSendTo != null && idsToSendTo.Length > 0) {
					suggestedIds = idsToSendTo;
				}
				if(idsToExclude != null && idsToExclude.Length > 0) {
					excludedIds = idsToExclude;
				}
				// UI input is disabled while the dialog is open. The callback re-enables this same
				// EventSystem instance, so it stays disabled if the dialog never calls back.
				EventSystem eventSystem = EventSystem.current;
				if(eventSystem != null) {
					eventSystem.enabled = false;
				}
				Log("FacebookService InviteFriends called.");
				AppRequest(InviteMessage, suggestedIds, new List<object>{ NonAppUserSpecifier }, excludedIds, null, string.Empty, InviteTitle, GetInviteFriendsCallback(eventSystem));
			} else {
				Log("FacebookService InviteFriends called, but the user friends permissions has not been granted.");
			}
		}
		/// <summary>
		/// Builds the invite result handler. Error text is logged only. An unparsable, cancelled or
		/// empty reply counts as cancelled. Otherwise the new ids are merged into
		/// alreadyInvitedIdsModel without duplicates, and the server is notified in the background.
		/// </summary>
		protected FacebookDelegate GetInviteFriendsCallback(EventSystem eventSystem) {
			return result => {
				if(eventSystem != null) {
					eventSystem.enabled = true;
				}
				
				if(!String.IsNullOrEmpty(result.Error)) {
					Log("FacebookService InviteFriends Error Response: " + result.Error);
				} else if(!String.IsNullOrEmpty(result.Text)) {
					Log("FacebookService InviteFriends Success Response: " + result.Text);
					FacebookAppRequestModel gifts = null;
					// Parse failures are swallowed so that gifts stays null and falls into the
					// cancelled branch below.
					try{
						gifts = JsonConvert.DeserializeObject<FacebookAppRequestModel>(result.Text);
					} catch(Exception) {}
					if(gifts == null || gifts.cancelled || gifts.ids == null || gifts.ids.Count == 0) {
						Log("FacebookService InviteFriends cancelled.");
					} else if(gifts.ids != null) {
						Log("FacebookService InviteFriends invited count: " + gifts.ids.Count);
						foreach(string id in gifts.ids) {
							if(!alreadyInvitedIdsModel.Contains(id)) {
								alreadyInvitedIdsModel.Add(id);
							}
						}
						//Background notify the server
						JPReportInvitedRequest postProfileCommand = new JPReportInvitedRequest((Client as IJPClient).Records.Player.ID, gifts.ids);
						(Client.Server as IJPServerService).Send<JPServerResponse>(postProfileCommand, null, null, null, error => {
							if(error is SGServerTimeoutException) {
								(Client as IJPClient).PopupManager.AddPopup(new JPErrorPopupRequest(new JPErrorPopupData(error, null)));
							}
						});
					} else {
						Log("FacebookService InviteFriends list is null");
					}
				} else {
					Log("FacebookService InviteFriends empty Response");
				}
			};
		}
		
		/// <summary>
		/// Does nothing at all when gift sending is disabled in the records, before the permission
		/// is even checked. Otherwise it opens the request dialog with GiftData as its data
		/// argument.
		/// </summary>
		public void GiftFriends(string[] idsToSendTo = null, string[] idsToExclude = null) {
			if(!(Client as IJPClient).Records.SendGifts.Value.Enabled) {
				return;
			}
			if(HasPermission(UserFriendsPermissionName)) {
				string[] suggestedIds = null;
				string[] excludedIds = null;
				if(idsToSendTo != null && idsToSendTo.Length > 0) {
					suggestedIds = idsToSendTo;
				}
				if(idsToExclude != null && idsToExclude.Length > 0) {
					excludedIds = idsToExclude;
				}
				EventSystem eventSystem = EventSystem.current;
				if(eventSystem != null) {
					eventSystem.enabled = false;
				}
				Log("FacebookService GiftFriends called.");
				AppRequest(GiftMessage, suggestedIds, new List<object>{ AppUserSpecifier }, excludedIds, null, GiftData, GiftTitle, GetGiftFriendsCallback(eventSystem));
			} else {
				Log("FacebookService GiftFriends called, but the user friends permissions has not been granted.");
			}
		}
		/// <summary>
		/// Same flow as GetInviteFriendsCallback, except that returned ids go into
		/// alreadyGiftedIdsModel and the server receives a gifted report.
		/// </summary>
		protected FacebookDelegate GetGiftFriendsCallback(EventSystem eventSystem) {
			return result => {
				if(eventSystem != null) {
					eventSystem.enabled = true;
				}
				
				if(!String.IsNullOrEmpty(result.Error)) {
					Log("FacebookService GiftFriends Error Response: " + result.Error);
				} else if(!String.IsNullOrEmpty(result.Text)) {
					Log("FacebookService GiftFriends Success Response: " + result.Text);
					FacebookAppRequestModel gifts = null;
					try{
						gifts = JsonConvert.DeserializeObject<FacebookAppRequestModel>(result.Text);
					} catch(Exception) {}
					if(gifts == null || gifts.cancelled || gifts.ids == null || gifts.ids.Count == 0) {
						Log("FacebookService GiftFriends cancelled.");
					} else if(gifts.ids != null) {
						Log("FacebookService GiftFriends gifted count: " + gifts.ids.Count);
						foreach(string id in gifts.ids) {
							if(!alreadyGiftedIdsModel.Contains(id)) {
								alreadyGiftedIdsModel.Add(id);
							}
						}
						//Background notify the server
						JPReportGiftedRequest postProfileCommand = new JPReportGiftedRequest((Client as IJPClient).Records.Player.ID, gifts.ids);
						(Client.Server as IJPServerService).Send<JPServerResponse>(postProfileCommand, null, null, null, error => {
							if(error is SGServerTimeoutException) {
								(Client as IJPClient).PopupManager.AddPopup(new JPErrorPopupRequest(new JPErrorPopupData(error, null)));
							}
						});
					} else {
						Log("FacebookService GiftFriends list is null");
					}
				} else {
					Log("FacebookService GiftFriends empty Response");
				}
			};
		}
		
		/// <summary>
		/// Returns the live internal list, not a copy. Callers' changes affect this service until
		/// the next AlreadyGiftedIdsUpdated replaces it.
		/// </summary>
		public List<string> GetAlreadyGiftedIds() {
			return alreadyGiftedIdsModel;
		}

		public List<string> GetAlreadyInvitedIds() {
			return alreadyInvitedIdsModel;
		}

		/// <summary>
		/// With includeCollectedGifts true, the internal list itself is returned. Otherwise a new
		/// list holding only uncollected gifts is built. For example, three gifts with one
		/// collected yield a two-item copy.
		/// </summary>
		public List<JPGiftModel> GetGifts(bool includeCollectedGifts = false) {
			if(includeCollectedGifts) {
				return giftModel;
			} else {
				List<JPGiftModel> unCollectedGifts = new List<JPGiftModel>();
				foreach(JPGiftModel gift in giftModel) {
					if(!gift.Collected) {
						unCollectedGifts.Add(gift);
					}
				}
				return unCollectedGifts;
			}
		}

		/// <summary>
		/// Counts gifts whose Collected flag is false, the same filter GetGifts uses.
		/// </summary>
		public int GetGiftsToCollectCount() {
			int giftCount = 0;
			foreach(JPGiftModel gift in giftModel) {
				if(!gift.Collected) {
					giftCount++;
				}
			}
			return giftCount;
		}

		public int GetGiftCollectLimit() {
			return (Client as IJPClient).Records.GiftsData.Value.MaxGiftsReceivable;
		}

		/// <summary>
		/// Asks the server to accept one gift. Only after the response is the local gift marked
		/// collected, then onSuccess runs, then the gifts-updated event is broadcast. On error only
		/// onError is told, and the local state is unchanged.
		/// </summary>
		public void CollectGift(int giftId, UnityAction<JPServerResponse> onSuccess = null, UnityAction<Exception> onError = null) {
			JPAcceptGiftRequest getSharedLinkCommand = new JPAcceptGiftRequest((Client as IJPClient).Records.Player.ID, giftId);
			(Client.Server as IJPServerService).Send<JPServerResponse>(getSharedLinkCommand, null, response => {
				MarkGiftCollected(giftId);
				if(onSuccess != null) {
					onSuccess(response);
				}
				JPFacebookGiftsUpdatedEvent evt = new JPFacebookGiftsUpdatedEvent(this);
				Broadcast(evt);
			}, null, error => { 
				if(onError != null) {
					onError(error);
				}
			});
		}

		/// <summary>
		/// Server-side counterpart of accepting every gift. On success every local gift is flagged
		/// collected before callbacks and the broadcast run.
		/// </summary>
		public void CollectAllGifts(UnityAction<JPServerResponse> onSuccess = null, UnityAction<Exception> onError = null) {
			JPAcceptAllGiftsRequest getSharedLinkCommand = new JPAcceptAllGiftsRequest((Client as IJPClient).Records.Player.ID);
			(Client.Server as IJPServerService).Send<JPServerResponse>(getSharedLinkCommand, null, response => {
				MarkAllGiftsCollected();
				if(onSuccess != null) {
					onSuccess(response);
				}
				JPFacebookGiftsUpdatedEvent evt = new JPFacebookGiftsUpdatedEvent(this);
				Broadcast(evt);
			}, null, error => { 
				if(onError != null) {
					onError(error);
				}
			});
		}

		/// <summary>
		/// Matches on GiftIndex and flags every gift with that index. An unknown id changes
		/// nothing.
		/// </summary>
		private void MarkGiftCollected(int giftId) {
			foreach(JPGiftModel gift in giftModel) {
				if(gift.GiftIndex == giftId) {
					gift.Collected = true;
				}
			}
		}

		private void MarkAllGiftsCollected() {
			foreach(JPGiftModel gift in giftModel) {
				gift.Collected = true;
			}
		}

		/// <summary>
		/// Sends the reset request with no callbacks, so neither its result nor its errors are
		/// observed here.
		/// </summary>
		public void ResetGiftsOnServer() {
			JPResetGiftsRequest postProfileCommand = new JPResetGiftsRequest((Client as IJPClient).Records.Player.ID);
			(Client.Server as IJPServerService).Send<JPServerResponse>(postProfileCommand, null, null, null, null);
		}

		private void HandleFacebookLoginCancelled(SGFacebookLoginCancelledException ex) {
			//Disconnect from facebook right away
			Logout();
		}

		/// <summary>
		/// The JSON round trip builds new JPGiftModel instances, so marking gifts collected locally
		/// does not alter the record's array.
		/// </summary>
		private void HandleGiftsUpdated(JPGiftModel[] gifts) {
			//copy gift model
			string json = JsonConvert.SerializeObject(gifts);
			giftModel = JsonConvert.DeserializeObject<List<JPGiftModel>>(json);
			JPFacebookGiftsUpdatedEvent evt = new JPFacebookGiftsUpdatedEvent(this);
			Broadcast(evt);
		}

		/// <summary>
		/// Copies through JSON so the service's list is independent of the record's array. The
		/// invited-ids handler below does the same.
		/// </summary>
		private void HandleAlreadyGiftedIdsUpdated(string[] alreadyGiftedIds) {
			//copy id list
			string json = JsonConvert.SerializeObject(alreadyGiftedIds);
			alreadyGiftedIdsModel = JsonConvert.DeserializeObject<List<string>>(json);
		}

		private void HandleAlreadyInvitedIdsUpdated(string[] alreadyInvitedIds) {
			//copy id list
			string json = JsonConvert.SerializeObject(alreadyInvitedIds);
			alreadyInvitedIdsModel = JsonConvert.DeserializeObject<List<string>>(json);
		}

		/// <summary>
		/// Only lobby requests flagged Logout end the Facebook session. Other lobby requests are
		/// ignored.
		/// </summary>
		private void HandleLogoutEvent(LobbyRequest evt) {
			if(evt.Logout) {
				Logout();
			}
		}

		/// <summary>
		/// Returns only what is already cached. It gives null before a download finishes or when
		/// the download failed.
		/// </summary>
		public Sprite GetFacebookPicture(string facebookId) {
			if(pictureSprites.ContainsKey(facebookId)) {
				return pictureSprites[facebookId];
			} else {
				return null;
			}
		}
		/// <summary>
		/// Downloads through the client's FacebookService instance and reads from its cache, then
		/// assigns the result, which may be null, to the image.
		/// </summary>
		public IEnumerator AssignFacebookIcon(Image image, string userId) {
			yield return StartCoroutine((Client as IJPClient).FacebookService.DoDownloadFacebookPicture(userId));
			Sprite pictureSprite = (Client as IJPClient).FacebookService.GetFacebookPicture(userId);
			image.sprite = pictureSprite;
		}
		/// <summary>
		/// Returns immediately when the id is cached. When the same URL is already in flight, the
		/// coroutine yields each frame until that download's success or error delegate removes it.
		/// Otherwise it registers the URL and performs the call itself.
		/// </summary>
		public IEnumerator DoDownloadFacebookPicture(string facebookId) {
			string url = APIVersion + "/" + facebookId + "/picture?width=" + PictureWidth + "&height=" + PictureHeight;
			if(pictureSprites.ContainsKey(facebookId)) {
				yield break;
			} else {
				if(activePictureDownloads.Contains(url)) {
					// A waiter resumes after a failure too. It then finds no cached sprite, so
					// GetFacebookPicture returns null.
					while(activePictureDownloads.Contains(url)) {
						yield return null;
					}
				} else {
					activePictureDownloads.Add(url);
					yield return StartCoroutine(DoAPICall(url, GetPictureSuccessDelegate(facebookId, url), GetPictureErrorDelegate(facebookId, url)));
				}
			}
		}
		/// <summary>
		/// The URL is always removed from the in-flight list. A sprite is cached only when there is
		/// no error and a texture arrived. It spans the full texture with its pivot at the centre,
		/// e.g. a 50x50 texture gives Rect(0,0,50,50).
		/// </summary>
		UnityAction<FBResult> GetPictureSuccessDelegate(string facebookId, string url) {
			return result => {
				activePictureDownloads.Remove(url);
				if(result.Error == null && result.Texture != null) {
					Sprite downloadPictureSprite = Sprite.Create(result.Texture, new Rect(0f,0f,result.Texture.width,result.Texture.height), new Vector2(0.5f,0.5f));
					downloadPictureSprite.name = "FacebookSprite" + facebookId;
					pictureSprites.Add(facebookId, downloadPictureSprite);
				}
			};
		}
		/// <summary>
		/// Releases the in-flight slot so that waiters stop, then logs. Nothing is cached, so a
		/// later call retries the download.
		/// </summary>
		UnityAction<Exception> GetPictureErrorDelegate(string facebookId, string url) {
			return ex => {
				activePictureDownloads.Remove(url);
				LogException(ex);
			};
		}
		/// <summary>
		/// Destroys the sprite's texture before dropping the entry, because removing the dictionary
		/// entry alone would not release the texture.
		/// </summary>
		public void FlushFacebookPicture(string facebookId) {
			if(pictureSprites.ContainsKey(facebookId)) {
				Destroy(pictureSprites[facebookId].texture);
				pictureSprites.Remove(facebookId);
			}
		}
		public void FlushAllFacebookPictures() {
			foreach(KeyValuePair<string, Sprite> kvp in pictureSprites) {
				Destroy(kvp.Value.texture);
			}
			pictureSprites.Clear();
		}

		/// <summary>
		/// The check is strict. With a limit of 20, 20 cached pictures are kept and a 21st triggers
		/// a full flush.
		/// </summary>
		public void FlushAllFacebookPicturesIfOverLimit() {
			if(pictureSprites.Count > CachedPictureLimit) {
				FlushAllFacebookPictures();
			}
		}

		public void GetLikesApp(UnityAction onSuccess = null, UnityAction<Exception> onError = null) {
			StartCoroutine(DoGetLikesApp(onSuccess, onError));
		}
		/// <summary>
		/// Without the likes permission this only logs and still calls onSuccess, so callers cannot
		/// tell a skipped query from a completed one.
		/// </summary>
		public IEnumerator DoGetLikesApp(UnityAction onSuccess = null, UnityAction<Exception> onError = null) {
			if(HasPermission(UserLikesPermissionName)) {
				yield return StartCoroutine(DoAPICall(APIVersion + LikesQuery + '/' + FB.AppId, result => {
					Log("FacebookService likes app response: " + result.Text);
					if(onSuccess != null) {
						onSuccess();
					}
				}, onError));
			} else {
				Log("FacebookService requested to get likes without the facebook permission to do so.");
				if(onSuccess != null) {
					onSuccess();
				}
				yield break;
			}
		}

		/// <summary>
		/// Maps the environment to the S3 bucket prefix used in feed image URLs. Staging gives
		/// "jpscqa", Production gives "jpscprod", and Development or any other value gives
		/// "jpscdev".
		/// </summary>
		protected string GetS3Prefix() {
			switch(Client.Environment) {
				case SGEnvironment.Staging:
					return "jpscqa";
				case SGEnvironment.Production:
					return "jpscprod";
				case SGEnvironment.Development:
				default:
					return "jpscdev";
			}
		}

		public void PostFeedBigWin(string amount) {
			IJPClient client = Client as IJPClient;
			Feed((client.FacebookService as ISGFacebookService).UserId, 
			     string.Empty, 
			     "Jackpot Party Casino", 
			     "I won on " + client.GameListService.gameListClient[Client.Slots.Interface.Info.ID].Name, 
			     client.Records.Player.FirstName + " won " + amount + " coins playing " + client.GameListService.gameListClient[Client.Slots.Interface.Info.ID].Name + "!", 
			     "https://s3.amazonaws.com/" + GetS3Prefix() + "/img/og/Slots/" + client.GameListService.gameListClient[Client.Slots.Interface.Info.ID].InternalName + "/" + client.GameListService.gameListClient[Client.Slots.Interface.Info.ID].InternalName + "_OpenGraph.jpg", 
			     string.Empty, string.Empty, string.Empty, string.Empty, null, 
			     GetPostFeedCallback(amount));
			// The PostInitiate event fires as soon as the dialog is requested. The outcome is
			// reported later by the GetPostFeedCallback handler.
			Broadcast(new FacebookPostAnalyticsEvent(AnalyticsFacebookEventType.PostInitiate, client.GameListService.gameListClient[Client.Slots.Interface.Info.ID].Name));
		}

		/// <summary>
		/// Same URL scheme as PostFeedBigWin, but for a slot given by ID. The analytics payload is
		/// the slot ID as text.
		/// </summary>
		public void PostFeedUnlockSlot(int slotID) {
			IJPClient client = Client as IJPClient;
			Feed((client.FacebookService as ISGFacebookService).UserId, 
			     string.Empty, 
			     "Jackpot Party Casino", 
			     "I unlocked " + client.GameListService.gameListClient[slotID].Name + "!", 
			     client.Records.Player.FirstName + " just unlocked " + client.GameListService.gameListClient[slotID].Name + "! Click now for FREE COINS and spin real casino slots!", 
			     "https://s3.amazonaws.com/" + GetS3Prefix() + "/img/og/Slots/" + client.GameListService.gameListClient[slotID].InternalName + "/" + client.GameListService.gameListClient[slotID].InternalName + "_OpenGraph.jpg", 
			     string.Empty, string.Empty, string.Empty, string.Empty, null, 
			     GetPostFeedCallback(slotID.ToString()));
			Broadcast(new FacebookPostAnalyticsEvent(AnalyticsFacebookEventType.PostInitiate, client.GameListService.gameListClient[slotID].Name));
		}

		/// <summary>
		/// The win text goes in the caption position and a fixed promotional line in the
		/// description. The analytics payload is the slot ID rather than the amount.
		/// </summary>
		public void PostCashOut(int slotID, long cashOutAmount) {
			IJPClient client = Client as IJPClient;
			Feed((client.FacebookService as ISGFacebookService).UserId, 
			     string.Empty, 
			     "Jackpot Party Casino", 
			     client.Records.Player.FirstName + " won " + cashOutAmount + " coins playing " + client.GameListService.gameListClient[slotID].Name + "!", 
			     "Click now for FREE COINS and spin real casino slots!", 
			     "https://s3.amazonaws.com/" + GetS3Prefix() + "/img/og/Slots/" + client.GameListService.gameListClient[slotID].InternalName + "/" + client.GameListService.gameListClient[slotID].InternalName + "_OpenGraph.jpg", 
			     string.Empty, string.Empty, string.Empty, string.Empty, null, 
			     GetPostFeedCallback(slotID.ToString()));
			Broadcast(new FacebookPostAnalyticsEvent(AnalyticsFacebookEventType.PostInitiate, client.GameListService.gameListClient[slotID].Name));
		}

		/// <summary>
		/// The theme is a plain filename prefix. "" gives ".../GenericOpenGraphs/DailyBonus.jpg"
		/// and "Winter" gives "WinterDailyBonus.jpg". No PostInitiate event is broadcast here.
		/// </summary>
		public void PostDailyBonus(long winAmount, string theme = "") {
			Feed(((Client as IJPClient).FacebookService as ISGFacebookService).UserId, 
			     string.Empty, 
			     "Jackpot Party Casino", 
			     "I just collected " + winAmount + " Free coins with my Daily Spin!", 
			     "The best slots and biggest daily bonus, only in Jackpot Party Casino!", 
			     "https://s3.amazonaws.com/" + GetS3Prefix() + "/img/og/GenericOpenGraphs/" + theme + "DailyBonus.jpg", 
			     string.Empty, string.Empty, string.Empty, string.Empty, null, 
			     GetPostFeedCallback(winAmount.ToString()));
		}

		/// <summary>
		/// Picks the description text from the board space at position. Hotels take precedence over
		/// houses, which take precedence over plain ownership, and the "jackpot" skin swaps the
		/// building words. When none apply, placeString stays empty and the text starts with the
		/// property name.
		/// </summary>
		public void PostMonopolyUpdate(bool passGo, bool drawChance, bool drawCommunity, int position, string card) {
			string placeString = string.Empty;
			IJPClient client = Client as IJPClient;
			if(client.Records.Monopoly.Value.MonopolyVariableSpaces[position].Hotels > 0) {
				if(client.Records.Monopoly.Value.skin == "jackpot") {
					placeString = "I placed a casino on ";
				} else {
					placeString = "I placed a hotel on ";
				}
			} else if(client.Records.Monopoly.Value.MonopolyVariableSpaces[position].Houses > 0) {
				if(client.Records.Monopoly.Value.skin == "jackpot") {
					placeString = "I placed a slot on ";
				} else {
					placeString = "I placed a house on ";
				}
			} else if(client.Records.Monopoly.Value.MonopolyVariableSpaces[position].Owned) {
				placeString = "I own ";
			}
			// Board images are numbered from 1, so position 4 selects Monopoly5.jpg. A pass over
			// GO, then a chance draw, then a community draw override the image in that priority.
			int boardImg = position+1;
			string description = placeString + client.Records.Monopoly.Value.MonopolyConstantSpaces[position].PropertyName + " in JACKPOT PARTY MONOPOLY!";
			if(passGo) {
				boardImg = 1;
				description = "I passed GO in JACKPOT PARTY MONOPOLY!";
			} else if(drawChance) {
				boardImg = 8;
				if(client.Records.Monopoly.Value.skin == "jackpot") {
					description = "I drew a BLAZE BOOST in JACKPOT PARTY MONOPOLY and " + card + "!";
				} else {
					description = "I drew a CHANCE CARD in JACKPOT PARTY MONOPOLY and " + card + "!";
				}
			} else if(drawCommunity) {
				boardImg = 3;
				if(client.Records.Monopoly.Value.skin == "jackpot") {
					description = "I drew a BONUS ROUND in JACKPOT PARTY MONOPOLY and " + card + "!";
				} else {
					description = "I drew a COMMUNITY CHEST CARD in JACKPOT PARTY MONOPOLY and " + card + "!";
				}
			}
			Feed((client.FacebookService as ISGFacebookService).UserId, 
			     string.Empty, 
			     "Jackpot Party Casino", 
			     description, 
			     "The best slots and biggest daily bonus, only in Jackpot Party Casino!", 
			     "https://s3.amazonaws.com/" + GetS3Prefix() + "/img/og/MonopolyMiniGame/Monopoly" + boardImg + ".jpg", 
			     string.Empty, string.Empty, string.Empty, string.Empty, null, 
			     GetPostFeedCallback("Monopoly: " + description));
			// A PostSuccess event is broadcast right after the request, alongside whatever the
			// feed callback later reports.
			Broadcast(new FacebookPostAnalyticsEvent(AnalyticsFacebookEventType.PostSuccess, "monopoly"));
		}

		public void PostMonopolyComplete() {
			Feed(((Client as IJPClient).FacebookService as ISGFacebookService).UserId, 
			     string.Empty, 
			     "Jackpot Party Casino", 
			     "I completed the board in JACKPOT PARTY MONOPOLY!", 
			     "The best slots and biggest daily bonus, only in Jackpot Party Casino!", 
			     "https://s3.amazonaws.com/" + GetS3Prefix() + "/img/og/GenericOpenGraphs/Monopoly.jpg", 
			     string.Empty, string.Empty, string.Empty, string.Empty, null, 
			     GetPostFeedCallback("Monopoly: Completed"));
			Broadcast(new FacebookPostAnalyticsEvent(AnalyticsFacebookEventType.PostSuccess, "monopoly"));
		}

		/// <summary>
		/// Rank 1, any rank other than 2 or 3, and the default case all map to first place with the
		/// "Gold" trophy image. For example, rank 5 gives "first" and Trophy_Gold_OG.jpg.
		/// </summary>
		public void PostTournamentWin(int rank, string win) {
			string placeString = string.Empty;
			string rankString = string.Empty;
			switch(rank) {
				default:
				case 1:
					placeString = "Gold";
					rankString = "first";
					break;
				case 2:
					placeString = "silver";
					rankString = "second";
					break;
				case 3:
					placeString = "bronze";
					rankString = "third";
					break;
			}
			Feed(((Client as IJPClient).FacebookService as ISGFacebookService).UserId, 
			     string.Empty, 
			     "Jackpot Party Casino", 
			     "I just got " + rankString + " place in a tournament and won " + win + " coins!", 
			     "The best slots and biggest daily bonus, only in Jackpot Party Casino!", 
			     "https://s3.amazonaws.com/" + GetS3Prefix() + "/img/og/GenericOpenGraphs/Trophy_" + placeString + "_OG.jpg", 
			     string.Empty, string.Empty, string.Empty, string.Empty, null, 
			     GetPostFeedCallback("Tournament Win - rank:" + rank + " - coins:" + win));
		}

		/// <summary>
		/// The award is divided by 100 with integer division and formatted with group separators.
		/// For example, 123456 becomes 1234 and shows as "1,234" in a culture using commas. The
		/// analytics payload keeps the undivided value.
		/// </summary>
		public void PostPlayerConversion(long award) {
			Feed(((Client as IJPClient).FacebookService as ISGFacebookService).UserId, 
			     string.Empty, 
			     "Jackpot Party Casino", 
			     "I was just given " + string.Format("{0:n0}", award/100) + " coins for playing the new Jackpot Party Casino!", 
			     "The best slots and biggest daily bonus, only in Jackpot Party Casino!", 
			     "https://s3.amazonaws.com/" + GetS3Prefix() + "/img/og/GenericOpenGraphs/DefaultBlaze.jpg", 
			     string.Empty, string.Empty, string.Empty, string.Empty, null, 
			     GetPostFeedCallback("PlayerConversion_" + award));
		}

		/// <summary>
		/// Posts only a link with a reference name, leaving every other feed field empty.
		/// </summary>
		protected void PostFeed(string link, string reference, FacebookDelegate callback) {
			Log("FacebookService PostFeed link: " + link);
			Feed(string.Empty, link, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, reference, null, callback);
		}

		/// <summary>
		/// Turns a feed result into one analytics event carrying payload. A non-null Error gives
		/// PostFailed. A response text containing "cancelled":true gives PostCancelled. Anything
		/// else gives PostSuccess.
		/// </summary>
		protected FacebookDelegate GetPostFeedCallback(string payload) {
			return result => {
				if(result.Error != null) {
					Log("FacebookService PostFeed callback error response: " + result.Error);
					Broadcast(new FacebookPostAnalyticsEvent(AnalyticsFacebookEventType.PostFailed, payload));
				} else {
					Log("FacebookService PostFeed callback response: " + result.Text);
					if(result.Text.Contains("\"cancelled\":true")) {
						Broadcast(new FacebookPostAnalyticsEvent(AnalyticsFacebookEventType.PostCancelled, payload));
					} else {
						Broadcast(new FacebookPostAnalyticsEvent(AnalyticsFacebookEventType.PostSuccess, payload));
					}
				}
			};
		}

		/// <summary>
		/// Waits frame by frame until the SDK is initialized, then issues a GET with optional form
		/// data. It yields until the callback sets callSuccessful or ex. Because ex is set before
		/// onError runs or before the throw, the wait ends on failure either way.
		/// </summary>
		protected IEnumerator DoAPICall(string query, UnityAction<FBResult> onSuccess = null, UnityAction<Exception> onError = null, Dictionary<string,string> formData = null) {
			bool callSuccessful = false;
			SGFacebookException ex = null;
			while(!IsInitialized) {
				yield return null;
			}
			API(query, HttpMethod.GET, delegate(FBResult result) { 
				if (result.Error != null) {
					ex = new SGFacebookException(this as ISGFacebookService, result.Error);
					if(onError != null) {
						onError(ex);
					} else {
						throw ex;
					}
				} else {
					string statusMessage = "FacebookService API query: " + query + " response: " + result.Text;
					// Log lines longer than 65535 characters are cut to their first 100
					// characters. Shorter responses are logged whole.
					if(statusMessage.Length > 65535) {
						statusMessage = statusMessage.Substring(0, 100);
					}
					Log(statusMessage);
					// onSuccess is invoked without a null check, so every caller in this class
					// passes a success handler.
					onSuccess(result);
					callSuccessful = true;
				}
			}, formData);
			while(!callSuccessful && ex == null) {
				yield return null;
			}
		}
	}
}
