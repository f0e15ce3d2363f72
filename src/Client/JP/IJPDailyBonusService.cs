/*
 * Daily bonus service that returns its feature data and holds a settable CanCollect flag.
 */
using UnityEngine;

using Newtonsoft.Json;
using System;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{
	public interface IJPDailyBonusService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		JPDailyBonusFeature GetDailyBonusInfo();
		bool CanCollect { get; set; }
	}
}
