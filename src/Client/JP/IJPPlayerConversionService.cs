/*
 * Declares the player conversion service, which exposes the server, records, popup manager and
 * asset services it depends on. Collected and PresentAward are read-only flags.
 */
using System;

using RENNOTIA;
using RENNOTIA.Foundation;

namespace RENNOTIA.Client.JP
{
	public interface IJPPlayerConversionService : IDisposable, ISGLogging, ISGService, ISGJsonReference {
        IJPServerService Server { get; }
        IJPRecordsService Records { get; }
        IJPPopupManagerService PopupManager { get; }
		ISGAssetService Assets { get; }

        bool Collected { get; }
        bool PresentAward { get; }
	}
}
