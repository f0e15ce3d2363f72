/*
 * Event payload that carries an enumerable of Facebook friend models.
 */
using RENNOTIA.Client;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Client
{
	public interface ISGFacebookFriendModelsEvent
	{
		IEnumerable<ISGFacebookFriendModel> Friends { get; }
	}
}
