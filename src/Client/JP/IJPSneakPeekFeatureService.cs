/*
 * Exposes the sneak peek promo slot: its feature data, the player's promo game id, XP and target
 * XP, and seconds remaining. It also says whether the promo is enabled, active or unlocked.
 * Helpers turn seconds into text, compute unlock progress as a float, and add a slot icon under a
 * parent GameObject, returning a string.
 */
using System;
using System.Linq.Expressions;

using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Client;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    public interface IJPSneakPeekFeatureService :   IDisposable,
                                                    ISGLogging,
                                                    ISGService,
                                                    ISGJsonReference
    {
        JPSneakPeekSlotFeature GetPromoSlotInfo();
        int GetPlayerPromoGameID();
        long GetPlayerPromoXP();
        long GetPlayerPromoTargetXP();
        bool IsPlayerPromoEnabled();
        int GetPlayerPromoSecondsRemaining();
        bool IsPromoSlotUnlocked();
        string ConvertPromoSecondsToHMS();
        bool IsPromoActive();
        float CalculatePromoUnlockProgress();
        int ConvertExtraDataHoursToSeconds();
        string AddSlotIcon(GameObject parent);
    }
}
