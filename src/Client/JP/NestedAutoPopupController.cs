/*
 * Adds no members, so it behaves exactly like JPPopup.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class NestedAutoPopupController : JPPopup
	{
	}
}
