/*
 * A MonoBehaviour service that times heartbeat requests each frame and tracks server flags. It
 * uses two deadlines: NextPulse for light pulses and MaxPulse for full pulses that include the
 * flag list. Heart-rate events set the intervals and switch the service between active and
 * inactive, and pulse events pause it while a pulse is in progress. Flag events add or drop flag
 * names by their config's Enabled state and broadcast only when the set changes. Derived classes
 * supply the actual request in SendHeartBeatRoutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;
using JsonObjectAttribute = Newtonsoft.Json.JsonObjectAttribute;
using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;

namespace RENNOTIA.Client
{
	[JsonObject(MemberSerialization.OptIn)]
	public class SGHeartbeatService : SGMonoBehaviourService, ISGHeartbeatService
	{
		protected enum HeartbeatState
		{
			inactive = 0,
			active = 1
		}
		
		
		#region Inspector Variables

		[JsonProperty("Server")] private ISGServerService server;
		[JsonProperty("MinimumHeartRate")] private int minimumHeartRate;
		[JsonProperty("MaximumHeartRate")] private int maximumHeartRate;

		#endregion Inspector Variables

		#region Members

		/// <summary>
		/// -1 means no heart rate yet; Update does nothing while it is -1.
		/// </summary>
		private int heartRate;
		private int maxHeartBeat;
		private DateTime nextPulse;
		private DateTime maxPulse;
		/// <summary>
		/// Names of flags whose SGConfig is enabled; copied into full-pulse post data.
		/// </summary>
		private HashSet<string> currentServerFlags;
		private HeartbeatState currentState;

		#endregion Members

		#region Properties

		protected ISGServerService Server
		{
			get { return server; }
			set { server = value; }
		}

		protected int MinimumHeartRate
		{
			get { return minimumHeartRate; }
			set { minimumHeartRate = value; }
		}

		public int MaximumHeartRate
		{
			get { return maximumHeartRate; }
			set { maximumHeartRate = value; }
		}

		protected int HeartRate
		{
			get { return heartRate; }
			set { heartRate = value; }
		}

		public int MaxHeartBeat
		{
			get { return maxHeartBeat; }
			set { maxHeartBeat = value; }
		}

		protected DateTime NextPulse
		{
			get { return nextPulse; }
			set { nextPulse = value; }
		}
		public DateTime MaxPulse
		{
			get { return maxPulse; }
			set { maxPulse = value; }
		}

		protected HashSet<string> CurrentServerFlags
		{
			get { return currentServerFlags; }
			set { currentServerFlags = value; }
		}

		protected HeartbeatState CurrentState
		{
			get { return currentState; }
			set { currentState = value; }
		}

		#endregion Properties

		public override void StartService()
		{
			base.StartService();

			// Timers start at now, but nothing is sent until a heart-rate event sets HeartRate
			// above -1.
			HeartRate = -1;
			currentState = HeartbeatState.inactive;
			NextPulse = DateTime.Now;
			MaxPulse = DateTime.Now;
			CurrentServerFlags = new HashSet<string>();

			Add<ISGHeartbeat>(UpdateHeartRate, uint.MaxValue);
			Add<ISGHeartbeatPulseEvent>(UpdatePulse, uint.MaxValue);
			Add<SGHeartbeatServerFlags>(UpdateServerFlags, uint.MaxValue);
		}

		protected override void Dispose(bool disposing)
		{
			// Listeners are removed only when a Client exists, since Remove goes through it.
			if (Client != null)
			{
				Remove<ISGHeartbeat>(UpdateHeartRate);
				Remove<ISGHeartbeatPulseEvent>(UpdatePulse);
				Remove<SGHeartbeatServerFlags>(UpdateServerFlags);
			}

			base.Dispose(disposing);
		}

		#region Behaviours

		protected void UpdateHeartRate(ISGHeartbeat heartRate)
		{
			HeartRate = heartRate.HeartRate();
			MaxHeartBeat = heartRate.MaxHeartRate();
			// An event with HeartRate -1 turns the heartbeat off. Any other value turns it on and
			// pushes MaxPulse out by a full interval.
			if (HeartRate > -1)
			{
				EnterState(HeartbeatState.active);
				UpdateMaxPulse();
			}
			else
			{
				EnterState(HeartbeatState.inactive);
			}
		}

		protected void UpdatePulse(ISGHeartbeatPulseEvent pulseEvent)
		{
			// While a pulse is in progress, timing stops; when it ends, EnterState restarts the
			// NextPulse countdown.
			if (pulseEvent.InProgress)
			{
				EnterState(HeartbeatState.inactive);
			}
			else
			{
				EnterState(HeartbeatState.active);
			}
		}

		protected void UpdateServerFlags(SGHeartbeatServerFlags flags)
		{
			bool updated = false;

			foreach (var flag in flags.Flags)
			{
				// Entries whose value is not an SGConfig are ignored.
				SGConfig config = flag.Value as SGConfig;
				if (config != null)
				{
					// Example: the current set is {A}; incoming A is disabled and B is enabled, so
					// A is removed, B is added, and one pair of broadcasts follows. Enabled flags
					// already present change nothing.
					if (!CurrentServerFlags.Contains(flag.Key))
					{
                        if (config.Enabled)
                        {
    						CurrentServerFlags.Add(flag.Key);
    						updated = true;
                        }
					}
					else
					{
						if (!config.Enabled)
                        {
						    CurrentServerFlags.Remove(flag.Key);
                        	updated = true;
						}
                    }
				}
			}

			if (updated)
			{
				Broadcast(new SGConfigUpdated());

				//Broadcast to show the CurrentServerFlags Variable;
				Broadcast(new SGGroupsList(CurrentServerFlags));
			}
		}
		

		/// <summary>
		/// Example: with MinimumHeartRate 30, a HeartRate of 10 gives the next pulse in 30 s, and a
		/// HeartRate of 120 gives it in 120 s.
		/// </summary>
		protected void UpdateNextPulse()
		{
			//We take the maximum of heartRate and minimumHeartRate
			//To permit for us to send a heartbeat regardless if a flag was set.
			NextPulse = DateTime.Now.AddSeconds(Math.Max(MinimumHeartRate, HeartRate));
		}

		protected void UpdateMaxPulse()
		{
			// Example: MaxHeartBeat 600 with MaximumHeartRate 300 gives a full pulse in 600 s.
			MaxPulse = DateTime.Now.AddSeconds(Math.Max(MaxHeartBeat, MaximumHeartRate));
		}

		protected void Update()
		{
			if (HeartRate == -1 || CurrentState == HeartbeatState.inactive)
			{
				return;
			}
							
			// CompareTo below 1 means the deadline is now or past. A full pulse resets both
			// deadlines, so a light pulse is not sent in the same frame.
			if (MaxPulse.CompareTo(DateTime.Now) < 1)
			{
				SendHeartBeat(true);
				UpdateMaxPulse();
				UpdateNextPulse();
			}
			else if (NextPulse.CompareTo(DateTime.Now) < 1)
			{
				SendHeartBeat(false);
				UpdateNextPulse();
			}
			
		}

		protected void SendHeartBeat(bool includeConfig)
		{
			// Runs as a coroutine, so Update is not blocked while the request is pending.
			StartCoroutine(SendHeartBeatRoutine(includeConfig));
		}
		
		
		protected virtual IEnumerator SendHeartBeatRoutine(bool includeConfig)
		{
			LogError("HEARTBEAT: Provide heartbeat routine functionality in a derived class.");

			yield return null;
		}
		
		protected string[] HeartbeatPostData()
		{
			// HashSet order is unspecified, so the flag order in post data may vary between calls.
			String [] flags = new String [CurrentServerFlags.Count];
			CurrentServerFlags.CopyTo(flags);
			return flags;
		}

		protected string PostDataString()
		{
			return String.Join(",", HeartbeatPostData());
		}
		
		private void EnterState(HeartbeatState newState)
		{
			// The NextPulse countdown restarts only on a real state change; repeated events for
			// the same state leave it alone.
			if (newState != CurrentState)
			{
				CurrentState = newState;
				UpdateNextPulse();
			}
		}

		#endregion Behaviours
	}
}
