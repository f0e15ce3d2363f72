/*
 * Declares slot play types: a flag for whether a slot is in play, a read-only model of one slot's
 * id, name and asset names, and the slot game service. The service raises UnityEvents when a spin
 * is submitted or fails, and looks up slot models by id. It also computes a win level and moves
 * money into or up the bankroll.
 */
using System;

using UnityEngine;
using UnityEngine.Events;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
    public interface IJPSlotInPlay
    {
        bool InPlay { get; }
    }

    public interface IJPSlotGameServiceSlotModel {
        int Id { get; }
        string Name { get; }
        string SlotLoadingAssetName { get; }
        string SlotUIAssetName { get; }
    }

	public interface IJPSlotGameService : 
	                                        IDisposable,
											ISGLogging,
											ISGMonoBehaviourService,
											ISGService,
											ISGSlotGameService,
											ISGMonoBehaviour,
                                            ISGJsonReference
	{
		/// <summary>
		/// Listeners get the game interface, the spin response and a completion callback taking a
		/// bool; the failure event passes the exception in place of a response.
		/// </summary>
		UnityEvent<ISGSlotGameInterface, JPSpinResponse, UnityAction<bool>> OnSpinSubmitted { get; }
        UnityEvent<ISGSlotGameInterface, UnityAction<bool>, Exception> OnSpinSubmitFailed { get; }

        IJPSlotGameServiceSlotModel GetSlotGameInfo(int id);

        int GetWinLevel();
        /// <summary>
        /// One overload takes no arguments; this one takes credits won and credits bet, both as
        /// long.
        /// </summary>
        int GetWinLevel(long creditsWon, long creditsBet);

        void InsertMoney(long bankroll);
        /// <summary>
        /// Unlike InsertMoney, RollupMoney reports completion through a bool callback.
        /// </summary>
        void RollupMoney(long bankroll, UnityAction<bool> completion);
	}
}
