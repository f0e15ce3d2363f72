/*
 * Event payload that exposes every achievements model as one enumerable sequence.
 */
using RENNOTIA.Client;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Client
{
	public interface ISGAchievementModelsEvent
	{
		IEnumerable<ISGAchievementsModel> AllAchievements { get; }
	}
}
