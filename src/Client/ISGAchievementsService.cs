/*
 * Service that looks up achievements models by an object id, or game achievements models by an
 * integer game id, and answers unlock questions for either kind. The Has methods test for a model,
 * the generic getters return it as a caller-chosen type, and the IsUnlocked methods query it
 * directly.
 */
using Newtonsoft.Json;
using RENNOTIA.Foundation;
using System;
 
namespace RENNOTIA.Client
{
	public interface ISGAchievementsService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		bool HasAcheivments(object id);
		bool HasGameAcheivments(int gameId);
		/// <summary>
		/// T picks the concrete model type, and the class constraint lets an implementation return
		/// null.
		/// </summary>
		T GetAchievements<T>(object id) where T : class, ISGAchievementsModel;
		T GetGameAchievements<T>(int gameId) where T : class, ISGGameAchievementsModel;
		bool IsAchievementUnlocked(object id, object achievement);
		bool IsGameAchievementUnlocked(int gameId, int index);
	}
}
