/*
 * A Unity controller that requires a BrazilianBeautySlotGame on the same object. In Awake it sets
 * static help-screen and format settings and subscribes to free-spin start and end events, and
 * OnDestroy removes the same handlers. Starting free spins swaps SubregionRect to the current rect
 * of the inspector-assigned free-spins subregion, and ending them restores the aspect subregion.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
[RequireComponent(typeof(BrazilianBeautySlotGame))]
public class SDSlotBrazilianBeautyGameController : SGSlotGameController<BrazilianBeautySlotGame>
{
	#region Constructors

	public SDSlotBrazilianBeautyGameController() 
	{
	}
	// End Constructors
	#endregion

	#region Properties
	protected SGSlotGameSubregionRect FreeSpinsSubregionRect {
		get { return this.m_freeSpinsSubregionRect; }
	}
	protected SGSlotGameSubregionRect Current { get; set; }
	#endregion

	#region MonoBehaviour
    protected override void Awake()
    {
        base.Awake();
		// These are static settings, so they apply to every game of these types, not just this
		// instance.
		OBDERELFiveReelSlotGame.helpScreenSubRegion = PhantomUtil.CreateRectFromCenterCoord(0.5f, 0.59f, 1.2f, 1.22f);
		BrazilianBeautySlotGame.CONFIG_transitionCompensatesForReelOffset = true;
		BrazilianBeautySlotGame.CONFIG_usingJPSCFormat = true;

		// Events
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted);
		SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
		// The same method groups are removed as were added in Awake, so the handlers stop firing
		// once this component is destroyed.
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, OnFreeSpinsStarted);
		SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, OnFreeSpinsEnded);
    }
	#endregion

	#region Update
    protected override void UpdateProjection()
	{
        base.UpdateProjection();
	}
	#endregion

	#region Events
	private void OnFreeSpinsStarted(SlotEvent se)
	{
		SlotEventFreeSpinsStarted seFreeSpinsStarted = se as SlotEventFreeSpinsStarted;
		if ( seFreeSpinsStarted.eventType == SlotEventTypes.FREE_SPINS_STARTED )
		{
			SubregionRect = FreeSpinsSubregionRect.Current; 
		}
	}
	private void OnFreeSpinsEnded(SlotEvent se)
	{
		SlotEventFreeSpinsEnded seFreeSpinsEnded = se as SlotEventFreeSpinsEnded;
		if ( seFreeSpinsEnded.eventType == SlotEventTypes.FREE_SPINS_ENDED )
		{
			SubregionRect = AspectSubregionRect.Current;
		}
	}
	#endregion

	#region Fields
	/// <summary>
	/// This field defaults to null and must be assigned in the inspector before a free-spins start
	/// event arrives.
	/// </summary>
	[SerializeField] private SGSlotGameSubregionRect m_freeSpinsSubregionRect = null;
	#endregion
}
}
