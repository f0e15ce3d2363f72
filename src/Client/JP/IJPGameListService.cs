/*
 * Declares the slot list service, which holds a read-write dictionary from integer keys to
 * JPSlotData.
 */
using System;
using System.Collections.Generic;

using RENNOTIA;
using RENNOTIA.Foundation;

namespace RENNOTIA.Client.JP
{
	public interface IJPGameListService : IDisposable, ISGLogging, ISGService, ISGJsonReference {
        Dictionary<int, JPSlotData> gameListClient { get; set; }
	}
}
