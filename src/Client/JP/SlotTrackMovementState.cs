/*
 * Holds the slot track's movement states and the input actions it reads. In the input actions
 * NotSet is -1 and is not counted, so Count is 8 for the values 0 to 7.
 */
namespace RENNOTIA.Client.JP { 
	public enum SlotTrackMovementState {
		NotSet = 0,
		Idle = 1,
		Moving = 2,
		Dragging = 3,
		Slider = 4,

		Count = 5,
	}

	public enum SlotTrack_InputActions {
		NotSet = -1,

		Idle = 0,
		Dragging = 1,

		SwipeLeft = 2,
		SwipeRight = 3,
		SwipeUp = 4,
		SwipeDown = 5,

		DragRelease = 6,
		Cancelled = 7,

		Count = 8,
	}
}
