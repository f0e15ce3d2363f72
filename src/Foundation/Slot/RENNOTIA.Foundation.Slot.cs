/*
 * Declares an empty component type that derives from SGMonoBehaviour.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class SGSlotVendingMachine : SGMonoBehaviour
	{
	}
}
