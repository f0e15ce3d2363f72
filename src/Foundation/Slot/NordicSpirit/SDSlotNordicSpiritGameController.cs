/*
 * On wake, runs base setup, enables a static touch-to-start flag and installs a fixed math model.
 */
using UnityEngine;
using UnityEngine.UI;
namespace RENNOTIA.Foundation.Slot.NordicSpirit
{
	[RequireComponent(typeof(NordicSpiritSlotGame))]
	public class SDSlotNordicSpiritGameController : SGSlotGameController<NordicSpiritSlotGame>
	{
		protected override void Awake()
		{
			base.Awake();
			// Set through the type, so the change is shared process-wide.
			WMSGPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;
			Slot.mathModel = new NordicSpirit96Percent();
		}
	}
}
