/*
 * Defines events that announce a change in Facebook data. Each event holds the Facebook service it
 * was raised by, and its property reads the current model from that service on every access rather
 * than storing a snapshot. FacebookLoginFromLobbyEvent has no members, so its type alone is the
 * signal.
 */
using UnityEngine;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RENNOTIA.Client.JP
{
	[JsonObject(MemberSerialization.OptIn)]
	public class JPFacebookGiftsUpdatedEvent : SGFacebookEvent
	{
		public JPFacebookGiftsUpdatedEvent(IJPFacebookService service) : base(service)
		{
			// The getters below cast Facebook back to IJPFacebookService with "as". If Facebook
			// ever held a service of another type, the cast would give null and the getter would
			// throw.
			Facebook = service;
		}
		public List<JPGiftModel> giftsModel
		{
			get
			{
				// Calls GetGifts(true) on every read, so two reads are two separate calls to the
				// service.
				return (Facebook as IJPFacebookService).GetGifts(true);
			}
		}
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPFacebookInvitableFriendsUpdatedEvent : SGFacebookEvent
	{
		public JPFacebookInvitableFriendsUpdatedEvent(IJPFacebookService service) : base(service)
		{
			Facebook = service;
		}
		public FacebookGetInvitableFriendsModel invitableFriendsModel
		{
			get
			{
				return (Facebook as IJPFacebookService).invitableFriendsModel;
			}
		}
	}
	
	[JsonObject(MemberSerialization.OptIn)]
	public class JPFacebookPermissionsUpdatedEvent : SGFacebookEvent
	{
		public JPFacebookPermissionsUpdatedEvent(IJPFacebookService service) : base(service)
		{
			Facebook = service;
		}
		public FacebookPermissionsModel permissionsModel
		{
			get
			{
				return (Facebook as IJPFacebookService).permissionsModel;
			}
		}
	}
	
	[JsonObject(MemberSerialization.OptIn)]
	public class JPFacebookPlayingFriendsUpdatedEvent : SGFacebookEvent
	{
		public JPFacebookPlayingFriendsUpdatedEvent(IJPFacebookService service) : base(service)
		{
			Facebook = service;
		}
		public FacebookPlayingFriendsModel playingFriendsModel
		{
			get
			{
				return (Facebook as IJPFacebookService).playingFriendsModel;
			}
		}
	}

	public class FacebookLoginFromLobbyEvent
	{

	}
}
