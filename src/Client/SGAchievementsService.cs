/*
 * Caches the achievement models delivered by an ISGAchievementModelsEvent and answers lookups
 * against that cache. Initialize subscribes the handler. The handler rebuilds two dictionaries:
 * one keyed by model Id, and a second keyed by GameId that holds only game models. Until the first
 * event arrives both dictionaries are null, so every query reports no data, returns false or hands
 * back a fresh default instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;  
using UnityEngine.UI;

namespace RENNOTIA.Client {
	public class SGAchievementsService : SGService, ISGAchievementsService {

		private Dictionary<object, ISGAchievementsModel> m_models;
		private Dictionary<int, ISGGameAchievementsModel> m_games;

		#region Methods

		private Dictionary<object, ISGAchievementsModel> Models {
			get { return m_models; }
			set { m_models = value; }
		}

		private Dictionary<int, ISGGameAchievementsModel> Games {
			get { return m_games; }
			set { m_games = value; }
		}

		private void OnAchievementModelsEvent (ISGAchievementModelsEvent evt)
		{
			// Both dictionaries are replaced before filling, so if Dictionary.Add throws on a
			// repeated Id or GameId, they keep only the entries added before it.
			Models = new Dictionary<object, ISGAchievementsModel>();
			Games = new Dictionary<int, ISGGameAchievementsModel>();
			foreach (ISGAchievementsModel model in evt.AllAchievements) {
				Models.Add(model.Id, model);
				// Game models go into both dictionaries, so either lookup can reach them.
				if (model is ISGGameAchievementsModel) {
					ISGGameAchievementsModel gameModel = model as ISGGameAchievementsModel;
					Games.Add (gameModel.GameId, gameModel);
				}
			}
		}

		#endregion

		#region ISGService

		public override void Initialize (ISGClient provider)
		{
			base.Initialize (provider);
			Add<ISGAchievementModelsEvent> (OnAchievementModelsEvent);
		}

		#endregion
		#region ISGAchievementsService

		public bool HasAcheivments (object id)
		{
			return Models != null && Models.ContainsKey (id);
		}

		public bool HasGameAcheivments (int gameId)
		{
			return Games != null && Games.ContainsKey (gameId);
		}

		public U GetAchievements<U>(object id) where U : class, ISGAchievementsModel {
			if (HasAcheivments(id)) {
				ISGAchievementsModel model = Models[id];
				if (model is U) return model as U;
			} 
			// Reached when nothing is cached for the id or the cached model is not a U. Activator
			// with nonPublic true builds a U from its parameterless constructor, public or not,
			// and throws if U has none.
			return Activator.CreateInstance(typeof(U), true) as U;
		}

		public U GetGameAchievements<U> (int gameId) where U : class, ISGGameAchievementsModel {
			if (HasGameAcheivments (gameId)) {
				ISGGameAchievementsModel model = Games [gameId];
				if (model is U)
					return model as U;
			} 
			return Activator.CreateInstance (typeof(U), true) as U;
		}

		public bool IsAchievementUnlocked (object id, object achievement)
		{
			if (HasAcheivments (id))
				return Models [id].IsUnlocked (achievement);
			 
			return false;
		}

		public bool IsGameAchievementUnlocked (int gameId, int index)
		{
			if (HasGameAcheivments (gameId))
				return Games [gameId].IsUnlocked (index);
			
			return false;
		}

		#endregion
	}
}
