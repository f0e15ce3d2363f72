/*
 * Backs a tournament award popup: it collects the award, or collects and shares it with a rank and
 * a decimal amount, each reporting a bool through completion.
 */
using RENNOTIA;
using RENNOTIA.Foundation;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
    public interface IJPTournamentAwardDelegate : IJPPopupDelegate
    {
        void CollectAward(UnityAction<bool> completion);
        void CollectAndShare(int rank, decimal award, UnityAction<bool> completion);
    }
}
