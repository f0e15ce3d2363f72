/*
 * Upsight service with an Enabled toggle and a write-only Offline flag.
 */
using System;

namespace RENNOTIA.Client
{
	public interface ISGUpsightService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		bool Enabled { get; set; }
		bool Offline { set; }
	}
}
