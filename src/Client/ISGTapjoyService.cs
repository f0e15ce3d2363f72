using System;
using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Offer wall service interface.
	/// </summary>
	public interface ISGTapjoyService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		bool Enabled { get; set; }
		/// <summary>
		/// Write-only, like the Adjust and Upsight flags; track it yourself to read it back.
		/// </summary>
		bool Offline { set; }
		void OpenOfferWall();
	}
}
