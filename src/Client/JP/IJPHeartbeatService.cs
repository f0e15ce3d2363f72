/*
 * Declares the heartbeat service on top of the shared heartbeat and MonoBehaviour service
 * interfaces. It exposes the records, login, slot, popup and device services it works with.
 */
using System;
using UnityEngine.Events;
using RENNOTIA.Foundation;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	public interface IJPHeartbeatService : 
                    IDisposable,
					ISGHeartbeatService,
    				ISGLogging,
                    ISGMonoBehaviourService,
                    ISGService,
                    ISGMonoBehaviour,
                    ISGJsonReference {
        IJPRecordsService Records { get; }
        IJPLoginService LoginService { get; }
        IJPSlotGameService Slots { get; }
        IJPPopupManagerService PopupManager { get; }
        ISGDeviceService Device { get; }

        /// <summary>
        /// Both callbacks are required: the result comes back as a bool through update, or the
        /// exception through error.
        /// </summary>
        void MinimumVersionCheck (UnityAction<bool> update, UnityAction<System.Exception> error);
	}
}
