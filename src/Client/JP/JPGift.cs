/*
 * JSON-backed gift and friend data. Every array setter raises a UnityEvent with the new array.
 * Listeners hear each assignment, including the ones made during deserialization.
 */
using UnityEngine;
using Newtonsoft.Json;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
	[JsonObject(MemberSerialization.OptIn)]
	public class JPFriendsData
	{
		public  JPFriendsData()
		{
			// The events must exist before the arrays are assigned below, because each setter
			// invokes its event and would throw on a null one.
			AlreadyGiftedIdsUpdated = new UnityStringArrayEvent();
			AlreadyInvitedIdsUpdated = new UnityStringArrayEvent();

			// Starting with empty arrays gives readers a Length of 0 rather than null before any
			// JSON arrives. These assignments already fire the events, but no listener can be
			// attached yet.
			AlreadyGiftedIds = new string[] { };
			AlreadyInvitedIds = new string[] { };
		}
		private string[] m_alreadyGiftedIds;
		[JsonProperty("already_gifted_ids")]
		public string[] AlreadyGiftedIds 
		{
			get
			{
				return m_alreadyGiftedIds;
			}
			private set
			{
				m_alreadyGiftedIds = value;
				// There is no equality check, so assigning the same array again still notifies
				// listeners.
				AlreadyGiftedIdsUpdated.Invoke(value);
			}
		}
		public UnityEvent<string[]> AlreadyGiftedIdsUpdated { get; private set; }

		private string[] m_alreadyInvitedIds;
		[JsonProperty("already_invited_ids")]
		public string[] AlreadyInvitedIds 
		{
			get
			{
				return m_alreadyInvitedIds;
			}
			private set
			{
				m_alreadyInvitedIds = value;
				AlreadyInvitedIdsUpdated.Invoke(value);
			}
		}
		public UnityEvent<string[]> AlreadyInvitedIdsUpdated { get; private set; }

		//UnityStringArrayEvent
		private class UnityStringArrayEvent: UnityEvent<string[]> { }
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPGiftModel
	{
		public JPGiftModel() {  }

		[JsonProperty("giver_first_name")]
		public string GiverFirstName { get; private set; }

		[JsonProperty("giver_facebook_id")]
		public string GiverFacebookId { get; private set; }

		[JsonProperty("amount")]
		public long Amount { get; private set; }

		[JsonProperty("type")]
		public int Type { get; private set; }		

		[JsonProperty("gift_index")]
		public int GiftIndex { get; private set; }		

		[JsonProperty("gifted_back")]
		public bool GiftedBack { get; private set; }

		[JsonProperty("collected")]
		public bool Collected { get; set; }

		public override string ToString()
		{
			return string.Format("[JPGiftsRecord: GiverFirstName={0}, GiverFacebookId={1}, Amount={2}, Type={3}, GiftIndex={4}, GiftedBack={5}. Collected={6}]", GiverFirstName, GiverFacebookId, Amount, Type, GiftIndex, GiftedBack, Collected);
		}
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPGiftsDataRecord : SGRecord
	{
		public JPGiftsDataRecord()
		{
			// The gift event is created before Gifts is assigned below, since the Gifts setter
			// invokes it.
			GiftsUpdated = new UnityGiftModelEvent();
			Friends = new JPFriendsData();

			Gifts = new JPGiftModel[] {};
			// Zero until the server supplies "max_gifts_receivable".
			MaxGiftsReceivable = 0;
		}

		private JPGiftModel[] m_gifts;
		[JsonProperty("gifts")]
		public JPGiftModel[] Gifts 
		{
			get
			{
				return m_gifts;
			}
			private set
			{
				m_gifts = value;
				GiftsUpdated.Invoke(value);
			}
		}
		public UnityEvent<JPGiftModel[]> GiftsUpdated { get; private set; }

		private int m_maxGiftsReceivable;
		[JsonProperty("max_gifts_receivable")]
		public int MaxGiftsReceivable 
		{
			get
			{
				return m_maxGiftsReceivable;
			}
			private set
			{
				m_maxGiftsReceivable = value;
			}
		}

		[JsonProperty("friends")]
		public JPFriendsData Friends { get; private set; }

		public override string ToString()
		{
			// Reports only the number of gifts, not their contents.
			return string.Format("[JPGiftsRecord: Gifts={0}, MaxGiftsReceivable={1}, Friends={2}]", Gifts.Length, MaxGiftsReceivable, Friends.ToString());
		}

		//UnityGiftModelEvent
		private class UnityGiftModelEvent: UnityEvent<JPGiftModel[]> { }
	}
}
