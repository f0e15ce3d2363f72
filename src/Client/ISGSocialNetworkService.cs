using System;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Social network service interface.
	/// </summary>
	public interface ISGSocialNetworkService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		/// <summary>
		/// Read-only here; logging in and out belong to derived services such as
		/// ISGFacebookService.
		/// </summary>
		bool IsLoggedIn { get; }
	}
}
