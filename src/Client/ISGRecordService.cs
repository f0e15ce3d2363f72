/*
 * Service that exposes the cheat feature setting and a ResetAllRecordsToDefault call.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
 
namespace RENNOTIA.Client
{
	public interface ISGRecordService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		SGCanCheatFeature CanCheat { get; }
		void ResetAllRecordsToDefault();
	}
}
