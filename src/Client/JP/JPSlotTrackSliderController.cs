/*
 * Forwards the release of a press on the track slider to the movement controller's
 * SliderPointerUp.
 */
namespace RENNOTIA.Client.JP
{
	using UnityEngine;
	using UnityEngine.EventSystems;
    
    public class JPSlotTrackSliderController : MonoBehaviour , IPointerDownHandler , IPointerUpHandler
	{
		public JPSlotTrackContentMovementController movementController;


		public void OnPointerUp (PointerEventData eventData)
		{
			movementController.SliderPointerUp();
		}
		
		/// <summary>
		/// Left empty but kept, because Unity delivers OnPointerUp only to objects that also handle
		/// pointer down.
		/// </summary>
		public void OnPointerDown (PointerEventData eventData)
		{
		}


	}
}
