/*
 * Player settings that live in two places: a JSON copy in PlayerPrefs and the server. The
 * constructor sets defaults, then overlays whatever saved JSON PlayerPrefs holds. DoSave writes
 * the local copy first, then runs the server request as a coroutine and reports failure after it
 * ends. HeartRate and MaxHeartRate expose the heartbeat wrappers' current values.
 */
using UnityEngine;
using System;
using System.Collections;
using Newtonsoft.Json;
using UnityEngine.Events;

namespace RENNOTIA.Client.JP
{

	[JsonObject(MemberSerialization.OptIn)]
	public class JPPlayerSettingsRecord : SGRecord, ISGHeartbeat
	{
		public JPPlayerSettingsRecord()
			: base()
		{
			// The wrappers are created before their .Value is assigned below, because those
			// assignments dereference them.
			SoundEnabled = new SGBoolPropertyChangedEvent();
			ParticlesEnabled = new SGBoolPropertyChangedEvent();
			SlotSoundEnabled = new SGBoolPropertyChangedEvent();
			HeartBeat = new SGIntPropertyChangedEvent();
			MaxHeartBeat = new SGIntPropertyChangedEvent();
			// Both heartbeat values stay -1 until a saved copy or the server supplies
			// "heartbeatSpeed" and "heartbeatMax".
			HeartBeat.Value = -1;
			MaxHeartBeat.Value = -1;
			SoundEnabled.Value = true;
			ParticlesEnabled.Value = true;
			SlotSoundEnabled.Value = true;

			HasPlayed = false;
			HasSpun = false;
			HasWin = false;
			HasBigWin = false;
			HasOutOfCoins = false;
			HasCashedOut = false;
			HasExited = false;

			//Check player prefs for saved settings
			string spString = PlayerPrefs.GetString("JPPlayerSettingsRecord.Save", null);
			// A missing or empty saved string skips the overlay and leaves the defaults set above.
			if(!string.IsNullOrEmpty(spString))
			{
				// PopulateObject writes only the keys found in the saved JSON onto this instance,
				// so a setting absent from an older save keeps its default. A malformed save is
				// swallowed, and construction carries on.
				try
				{
					JsonConvert.PopulateObject(spString, this);
				}
				catch (Exception)
				{
				
				}
			}
		}

		[JsonProperty("enableSound")]
		public SGBoolPropertyChangedEvent SoundEnabled { get; private set; }

		[JsonProperty("enableParticles")]
		public SGBoolPropertyChangedEvent ParticlesEnabled { get; private set; }

		[JsonProperty("enableSlotSound")]
		public SGBoolPropertyChangedEvent SlotSoundEnabled { get; private set; }

		[JsonProperty("heartbeatSpeed")]
		public SGIntPropertyChangedEvent HeartBeat { get; private set; }

		[JsonProperty("heartbeatMax")]
		public SGIntPropertyChangedEvent MaxHeartBeat { get; private set; }

		[JsonProperty("has_played")]
		public bool HasPlayed { get; set; }

		[JsonProperty("has_spun")]
		public bool HasSpun { get; set; }

		[JsonProperty("has_win")]
		public bool HasWin { get; set; }

		[JsonProperty("has_big_win")]
		public bool HasBigWin { get; set; }

		[JsonProperty("has_cashed_out")]
		public bool HasCashedOut { get; set; }

		[JsonProperty("has_out_of_coins")]
		public bool HasOutOfCoins { get; set; }

		[JsonProperty("has_exited")]
		public bool HasExited { get; set; }

		/// <summary>
		/// The PlayerPrefs copy is written before the request, so the local settings persist even
		/// if the send fails.
		/// </summary>
		public IEnumerator DoSave(UnityAction<Exception> onError, IJPClient client)
		{
			//Save settings to player prefs
			PlayerPrefs.SetString("JPPlayerSettingsRecord.Save", JsonConvert.SerializeObject(this));

			Exception error = null;
			JPPlayerSettingsSaveServerRequest request = new JPPlayerSettingsSaveServerRequest(client.Records.Player.ID, this, 10f, 3);
			// Only the error callback is supplied; it records the exception so the check below can
			// see it. The outer coroutine waits on this yield until DoSend finishes.
			yield return client.StartCoroutine((client.Server as IJPServerService).DoSend<JPServerResponse>(request, null, null, null, (Exception e) =>
			                                                                                              			 {
			                                                                                              			 	error = e;
			                                                                                              			 	return;
			                                                                                              			 }));
			// The check runs after the yield, so the error is handled only once the send has
			// completed.
			if(error != null)
			{
				if(onError != null)
				{
					onError(error);
				}
				else
				{
					// With no onError, the exception is thrown out of this enumerator to whatever
					// is driving the coroutine.
					throw error;
				}
			}
		}

		public override string ToString()
		{
			return string.Format("[JPPlayerSettingsRecord: SoundEnabled={0}, ParticlesEnabled={1}, SlotSoundEnabled={2}, HeartRate={3}, MaxHeartRate = {4}]", SoundEnabled.Value, ParticlesEnabled.Value, SlotSoundEnabled.Value, HeartBeat.Value, MaxHeartBeat.Value);
		}

		public int HeartRate()
		{
			// Returns -1 until a saved copy or the server sets the heartbeat.
			return this.HeartBeat.Value;
		}

		public int MaxHeartRate()
		{
			return this.MaxHeartBeat.Value;
		}
	}
}
