/*
 * Declares tournament types: a sprite delegate, rank records for leaders and the player, state and
 * text event interfaces, a place enum and the tournament service. The service is also a sidebar
 * content provider and names its content and tab prefabs. Player icons arrive through
 * JPSpriteResponse callbacks, while place and award icons for a rank are returned directly.
 */
using System;

using UnityEngine;
using RENNOTIA;
using RENNOTIA.Foundation;

namespace RENNOTIA.Client.JP
{
   public delegate void JPSpriteResponse(Sprite requestedImage);

   public interface IJPTournamentLeaderRankRecord
   {
       int PlayerId { get; }
       long PlayerScore { get; }
       string ScoreForPlayer();
   }

   public interface IJPTournamentPlayerRankRecord : IJPTournamentLeaderRankRecord
   {
       int PlayerRank { get; }
   }

   public interface ITournamentState
   {
      TournamentStates State { get; }
   }

   public interface ITextEvent
   {
       string EventText { get; }
   }


   /// <summary>
   /// No values are set, so first is 0, second 1 and third 2, one less than a one-based rank.
   /// </summary>
   public enum TournamentPlace
   {
       first,
       second,
       third
   }

   public interface IJPTournamentService : IDisposable, IJPSidebarContentProvider, ISGLogging, ISGService, ISGJsonReference
   {
       JPTournamentDataModel TournamentData { get; }
       string ContentPrefabName { get; }
       string TabPrefabName { get; }

       float PlacePrizeDistribution(TournamentPlace place);

       /// <summary>
       /// Takes the concrete JPTournamentLeaderRankRecord, not the IJPTournamentLeaderRankRecord
       /// interface declared above.
       /// </summary>
       void IconForPlayer(JPTournamentLeaderRankRecord player, JPSpriteResponse requestedImage);
       void IconForCurrentPlayer(JPSpriteResponse requestedImage);
       Sprite PlaceIconForRank(int place);
       Sprite AwardIconForRank(int place);
       void StartUpdates();
       void SuspendUpdates();
    }
}
