/*
 * Player identity, credit balance and bet options, with UnityEvents for ID and credit changes.
 */
using UnityEngine;
using RENNOTIA.Client;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	public interface ISGPlayer
	{
		int ID { get; }
		UnityEvent<int> OnIDChanged { get; }

		string UUID { get; }

		/// <summary>
		/// Credits and bets are long, so balances above int's 2,147,483,647 still fit.
		/// </summary>
		long Credits { get; }
		UnityEvent<long> OnCreditChanged { get; }

		long DefaultBet { get; }
		long[] BetAmounts { get; }
	}
}
