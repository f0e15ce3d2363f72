/*
 * Unity controller for the Robin Hood slot: after the base Awake it sets static paychart-drawing
 * and reel-plate layout values, then installs the Robin Hood math model on Slot.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace RENNOTIA.Foundation.Slot.RobinHood
{
	[RequireComponent(typeof(RobinHoodSlotGame))]
	public class SDSlotRobinHoodGameController : SGSlotGameController<RobinHoodSlotGame>
    {
		protected override void Awake ()
		{
			base.Awake ();

			// Slot output specific properties
			OBDERELFiveReelSlotGame.drawSlotInPaycharts = false;
			FiveReelSlotGame.reelPlateYOffset = -0.05f;
			FiveReelSlotGame.reelPlateXScale = 1.085f;

			// Slot output specific math model
			Slot.mathModel = new RobinHoodMathObderel98Percent();
		}
    }
}
