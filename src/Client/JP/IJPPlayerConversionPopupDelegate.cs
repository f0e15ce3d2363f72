/*
 * Backs the player conversion popup: it reports whether the player is a Facebook player, formats
 * the award as text, and collects the award with or without sharing. Both collect methods report a
 * bool through their completion callback instead of returning one.
 */
using UnityEngine;
using UnityEngine.Events;

using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Services;

namespace RENNOTIA.Client.JP
{
    public interface IJPPlayerConversionPopupDelegate : IJPPopupDelegate
	{
        bool IsFacebookPlayer();
        string FormattedAwardAmount();
        void CollectAward(UnityAction<bool> completion);
        void CollectAndShareAward(UnityAction<bool> completion);
    }
}
