/*
 * Lets the user drag a UI element across the canvas. A press brings the element to the front and
 * records where inside it the press landed. Each drag step subtracts that offset from the
 * pointer's canvas-local point, so the grabbed spot stays under the pointer.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using RENNOTIA.Client.JP;

namespace RENNOTIA.Client.Utils
{
	public class DragUIComponent : JPMonoBehaviour, IPointerDownHandler, IDragHandler
	{
		private Vector2 pointerOffset;
		private RectTransform canvasRectTransform;
		public RectTransform movableRectTransform;

		void Start()
		{
			// The canvas is looked up once here, and OnDrag reads it on every step.
			canvasRectTransform = Client.Canvas.GetComponent<RectTransform>();
		}

		public void OnPointerDown(PointerEventData data)
		{
				movableRectTransform.SetAsLastSibling();
				// Example: a press 20 units right of the pivot stores (20,0), and a later drag to
				// canvas point (100,50) puts the element at (80,50).
				RectTransformUtility.ScreenPointToLocalPointInRectangle(movableRectTransform,data.position,data.pressEventCamera,out pointerOffset);

		}

		public void OnDrag(PointerEventData data)
		{
			if(movableRectTransform == null)
				return;

			Vector2 pos = data.position;
			Vector2 localPos;

			if(RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRectTransform,pos, data.pressEventCamera, out localPos))
			{
				movableRectTransform.localPosition = localPos - pointerOffset;
			}
		}
		
		private Vector2 ClampToWindow(PointerEventData data)
		{
			Vector2 rawPointerPos = data.position + pointerOffset;
			Vector3[] canvasCorners = new Vector3[4];
			canvasRectTransform.GetWorldCorners(canvasCorners);
			
			float clampedX = Mathf.Clamp(rawPointerPos.x, canvasCorners[0].x, canvasCorners[2].x);
			float clampedY = Mathf.Clamp(rawPointerPos.y, canvasCorners[0].y, canvasCorners[2].y);

			var newPointerPos = new Vector2(clampedX,clampedY);
			
			return newPointerPos;
		}
	}
}
