/*
 * Declares the Facebook side of the client: permission checks, friend lists, invites and gifts,
 * feed posts, and a cache of profile pictures. Each network query comes in two forms. One is a
 * plain void call. The other is an IEnumerator Do* form that a coroutine can run. Both take
 * optional success and error callbacks that default to null. The success callbacks carry no data
 * and only signal that the call finished. Gift collection is the exception: its callbacks receive
 * the server's JPServerResponse.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	public interface IJPFacebookService : IDisposable, ISGLogging, ISGService, ISGFacebookService, ISGSocialNetworkService, ISGJsonReference {
        /// <summary>
        /// Permission names are exposed as properties, so callers can pass them to HasPermission
        /// instead of writing literal permission strings.
        /// </summary>
        string InstalledPermissionName { get; }
		string BasicInfoPermissionName { get; }
		string PublicProfilePermissionName { get; }
		string UserFriendsPermissionName { get; }
        string BookmarkedPermissionName { get; }
        string PublishActionsPermissionName { get; }
        string UserLikesPermissionName { get; }
        string EmailPermissionName { get; }
        FacebookPermissionsModel permissionsModel { get; }

        bool HasPermission(string permissionName);

		FacebookPlayingFriendsModel playingFriendsModel { get; }
        FacebookGetInvitableFriendsModel invitableFriendsModel { get; }

        /// <summary>
        /// Each query pairs a fire-and-forget method with its IEnumerator twin; the twin runs only
        /// when started with StartCoroutine or yielded from another coroutine.
        /// </summary>
        void CheckPermissions(UnityAction onSuccess = null, UnityAction<Exception> onError = null);
        IEnumerator DoCheckPermissions (UnityAction onSuccess = null, UnityAction<Exception> onError = null);

        void GetLikesApp(UnityAction onSuccess = null, UnityAction<Exception> onError = null);
        IEnumerator DoGetLikesApp(UnityAction onSuccess = null, UnityAction<Exception> onError = null );

        void GetPlayingFriends (UnityAction onSuccess = null, UnityAction<Exception> onError = null);
		IEnumerator DoGetPlayingFriends (UnityAction onSuccess = null, UnityAction<Exception> onError = null);

        void GetInvitableFriends(UnityAction onSuccess = null, UnityAction<Exception> onError = null);
        IEnumerator DoGetInvitableFriends(UnityAction onSuccess = null, UnityAction<Exception> onError = null);

        /// <summary>
        /// Both id arrays default to null; GiftFriends below takes the same pair of arguments.
        /// </summary>
        void InviteFriends(string[] idsToSendTo = null, string[] idsToExclude = null);
        List<string> GetAlreadyInvitedIds();

        void GiftFriends(string[] idsToSendTo = null, string[] idsToExclude = null);
        List<string> GetAlreadyGiftedIds();

        /// <summary>
        /// Collected gifts are left out unless includeCollectedGifts is passed as true.
        /// </summary>
        List<JPGiftModel> GetGifts(bool includeCollectedGifts = false);

        int GetGiftCollectLimit();
        /// <summary>
        /// CollectGift and CollectAllGifts hand the JPServerResponse to onSuccess, unlike the
        /// queries above.
        /// </summary>
        void CollectGift(int giftId, UnityAction<JPServerResponse> onSuccess = null, UnityAction<Exception> onError = null);
        void CollectAllGifts (UnityAction<JPServerResponse> onSuccess = null, UnityAction<Exception> onError = null);
        void ResetGiftsOnServer();

        int GetGiftsToCollectCount();

        void PostFeedBigWin(string amount);
		void PostFeedUnlockSlot (int slotID);
        void PostCashOut(int slotID, long cashOutAmount);
        void PostDailyBonus(long winAmount, string theme = "");

        void PostTournamentWin(int rank, string win);

        void PostPlayerConversion(long award);
        void PostMonopolyUpdate(bool passGo, bool drawChance, bool drawCommunity, int position, string card);
        void PostMonopolyComplete();



        /// <summary>
        /// Picture access is split into an immediate Sprite lookup by Facebook id and a coroutine
        /// download for the same id.
        /// </summary>
        Sprite GetFacebookPicture(string facebookId);
        IEnumerator DoDownloadFacebookPicture (string facebookId);

		/// <summary>
		/// The flushes cover three cases: every cached picture, the picture for one id, or every
		/// picture but only when an over-limit condition holds.
		/// </summary>
		void FlushAllFacebookPictures();
		void FlushFacebookPicture(string facebookId);
		void FlushAllFacebookPicturesIfOverLimit();

		/// <summary>
		/// A coroutine that takes the target UI Image and a user id, so it must be started or
		/// yielded like the other IEnumerator members.
		/// </summary>
		IEnumerator AssignFacebookIcon(Image image, string userId);
	}
}
