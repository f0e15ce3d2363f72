using System;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
	// <summary>
	// Analytics Service interface.
	// </summary>
	public interface ISGAnalyticsService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		/// <summary>
		/// Initializes the analytics service.
		/// </summary>
		/// <param name="playerId">Player identifier.</param>
		void InitializeAnalyticsService(int playerId);
		
		/// <summary>
		/// Initializes the analytics service using a string
		/// </summary>
		/// <param name="playerId"></param>
		void InitializeAnalyticsService(string playerId);
		
		/// <summary>
		/// Kills the analytics service.
		/// </summary>
		void KillAnalyticsService();

		/// <summary>
		/// Pauses the analytics service.
		/// </summary>
		/// <param name="pause">If set to <c>true</c> pause.</param>
		/// <param name="playerId">Player identifier.</param>
		void PauseAnalyticsService(bool pause, int playerId);
	}
}
