/*
 * Event types used as signals. All except BankrollEvent carry no data; BankrollEvent's flag
 * defaults to false.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class ActivateMenuButtonsEvent
	{

	}

	public class BankrollEvent
	{
		public BankrollEvent() { TriggersParticleBurst = false; }
		public BankrollEvent(bool triggersParticleBurst) { TriggersParticleBurst = triggersParticleBurst; }
		public bool TriggersParticleBurst { get; private set; }
	}

	public class CloseMonopolyMiniGameEvent
	{

	}
	public class EmailRegisteredEvent
	{

	}
}
