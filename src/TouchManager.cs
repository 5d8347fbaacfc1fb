using UnityEngine;

/// <summary>
/// Turns each frame's touch or mouse input into up to five MyTouch records held in static fields
/// for other scripts to read. On Android and iPhone it reads Input.touches; on every other platform
/// the left mouse button acts as a single touch in slot 0. Update runs Process, which fills the
/// records in a fixed order of steps, each step using values left by earlier steps or earlier
/// frames, and finally copies slot 0 into myTouch. The touches array is null until Start has run.
/// </summary>
public class TouchManager : MonoBehaviour
{
	/// <summary>
	/// A copy of touches[0] taken at the end of each Process; because MyTouch is a struct, later
	/// changes to the array do not affect it.
	/// </summary>
	public static MyTouch myTouch;
	
	public static MyTouch[] touches;
	
	/// <summary>
	/// Number of slots in use this frame, capped at maxTouch. On desktop it is 1 while the mouse
	/// button is held or released this frame, and 0 otherwise.
	/// </summary>
	public static int touchCount;
	
	/// <summary>
	/// Distance in pixels below which a touch's travel from start to end counts as a click; Start
	/// replaces this value with 30.
	/// </summary>
	private float clickZone = 20;

	//max number of touches you what to track, you can increase this if needed
	int maxTouch = 5;

	void Start ()
	{		
		clickZone = 30;
		touches = new MyTouch[maxTouch];
	}

	//call the Process function from an update
	void Update ()
	{	
		Process ();
	}

	//a structure to store all the information on the touch, the way i made it possble to get screenVelocity for all touches individually
	[System.Serializable]
	public struct MyTouch
	{
		public Vector3 touchPosition;
		public Vector3 deltaTouchPosition;
		
		/// <summary>
		/// Smoothed speed in pixels per second, kept from frame to frame; screenVelocity receives
		/// the same value.
		/// </summary>
		public float lastScreenVelocity;
		public float screenVelocity;
		
		/// <summary>
		/// lastSwipeDirection keeps the latest direction that was not NONE, and resets to NONE when
		/// a touch begins.
		/// </summary>
		public SwipeDirection lastSwipeDirection;
		public SwipeDirection currentSwipeDirection;
		
		public MyTouchPhase touchPhase;

		public bool clicked;
		public Vector3 clickedPosition;
		
		public int fingerID;
		
		/// <summary>
		/// startTouchPosition is captured at BEGAN and endTouchPosition at ENDED or CANCELED;
		/// DefineClicked measures the distance between them.
		/// </summary>
		public Vector3 startTouchPosition;
		public Vector3 endTouchPosition;
		public Vector3  lastTouchPosition;
	}
	
	//enum to track the different touch phases
	public enum MyTouchPhase
	{
		NONE,
		BEGAN,
		ENDED,
		MOVED,
		CANCELED,
		STATIONARY
	};

	//enum to track the direction of the swipe, if any
	public enum SwipeDirection
	{
		NONE,
		UP,
		DOWN,
		LEFT,
		RIGHT
	};
			
	//function to process all the touch related things
	void Process ()
	{
		// DefineSwipeVelocity runs before DefineDeltaPosition, so velocity uses the delta stored
		// on the previous frame. DefineLastPostion must run after DefineDeltaPosition, because
		// desktop deltas are measured against lastTouchPosition.
		DefineTouchCount ();
		DefineFingerID ();
		DefineTouchPosition ();
		DefineSwipeVelocity ();
		DefineTouchPhase ();
		DefineClicked ();
		DefineDeltaPosition ();
		DefineSwipeDirection ();
		DefineLastSwipeDirection ();
		DefineLastPostion ();
		DefineMyTouch ();
		return;
	}
	
	void DefineTouchCount ()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			// Capping at maxTouch keeps every loop below inside the five-slot array, even when
			// more fingers are down.
			touchCount = Mathf.Min (Input.touchCount, maxTouch);
		} else if (Input.GetMouseButton (0) || Input.GetMouseButtonUp (0)) {
			// GetMouseButtonUp is included so the release frame still counts as one touch and can
			// reach the ENDED phase.
			touchCount = 1;
		} else {
			touchCount = 0;
		}
	}
	
	void DefineTouchPosition ()
	{
		// Every slot is cleared first, so slots with no active touch read as zero.
		for (int i = 0; i < maxTouch; i++)
			touches [i].touchPosition = Vector3.zero;
			
		if (touchCount > 0) {
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
				for (int i = 0; i < touchCount; i++) {
					touches [i].touchPosition = Input.touches [i].position;
				}
			} else {
				touches [0].touchPosition = Input.mousePosition;
			}
		}
	}
	
	void DefineTouchPhase ()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			for (int i = 0; i < maxTouch; i++) {
				touches [i].touchPhase = MyTouchPhase.NONE;// For Cases when we have Lift up a second finger if two are Down
			}
			for (int i = 0; i < touchCount; i++) {
				switch (Input.touches [i].phase) {
				case UnityEngine.TouchPhase.Began:
					// A new touch resets the slot's history, so delta, velocity and last direction
					// do not carry over from a previous finger in the same slot.
					touches [i].lastTouchPosition = touches [i].touchPosition;
					touches [i].deltaTouchPosition = Vector3.zero;
					touches [i].lastSwipeDirection = SwipeDirection.NONE;
					touches [i].startTouchPosition = touches [i].touchPosition;
					touches [i].lastScreenVelocity = 0;
					touches [i].touchPhase = MyTouchPhase.BEGAN;
					break;
							
				case UnityEngine.TouchPhase.Canceled:
					touches [i].endTouchPosition = Input.touches [i].position;
					touches [i].touchPhase = MyTouchPhase.CANCELED;
					break;
							
				case UnityEngine.TouchPhase.Ended:
					touches [i].endTouchPosition = Input.touches [i].position;
					touches [i].touchPhase = MyTouchPhase.ENDED;
					break;
							
				case UnityEngine.TouchPhase.Moved:
					touches [i].touchPhase = MyTouchPhase.MOVED;
					break;
							
				case UnityEngine.TouchPhase.Stationary:
					touches [i].touchPhase = MyTouchPhase.STATIONARY;
					break;
						
				default:
					touches [i].touchPhase = MyTouchPhase.NONE;
					break;
				}
			}
		} else {
			// GetMouseButton is also true on the press frame, so this early return keeps BEGAN
			// from being overwritten below.
			if (Input.GetMouseButtonDown (0)) {
				touches [0].lastTouchPosition = touches [0].touchPosition;
				touches [0].deltaTouchPosition = Vector3.zero;
				touches [0].lastSwipeDirection = SwipeDirection.NONE;
				touches [0].startTouchPosition = touches [0].touchPosition;
				touches [0].lastScreenVelocity = 0;
				touches [0].touchPhase = MyTouchPhase.BEGAN;
				return;
			}
			if (Input.GetMouseButton (0)) {
				// The mouse has no phase of its own. MOVED or STATIONARY is chosen from the delta
				// left by the previous frame, because DefineDeltaPosition runs after this step.
				if (touches [0].deltaTouchPosition != Vector3.zero)
					touches [0].touchPhase = MyTouchPhase.MOVED;
				else
					touches [0].touchPhase = MyTouchPhase.STATIONARY;
				return;
			}
			if (Input.GetMouseButtonUp (0)) {
				touches [0].endTouchPosition = Input.mousePosition;
				touches [0].touchPhase = MyTouchPhase.ENDED;
				return;
			}
			touches [0].touchPhase = MyTouchPhase.NONE;
		}
	}
	
	void DefineSwipeVelocity ()
	{
		if (touchCount > 0) {
			for (int i = 0; i < touchCount; i++) {
				// Example: a 4-pixel delta over 0.02 s gives 200; with a previous smoothed value
				// of 100, the new value is 0.5 × 100 + 0.5 × 200 = 150.
				var screenVelocity = touches [i].deltaTouchPosition.magnitude / Time.deltaTime;
				touches [i].lastScreenVelocity = (touches [i].lastScreenVelocity * 0.5f) + (screenVelocity * 0.5f);
				touches [i].screenVelocity = (touches [i].lastScreenVelocity);
			}
		}
	}
	
	void DefineDeltaPosition ()
	{
		for (int i = 0; i < touchCount; i++) {
			// Slots that are ended, cancelled or idle keep their previous delta instead of being
			// updated.
			if (touches [i].touchPhase != MyTouchPhase.ENDED && touches [i].touchPhase != MyTouchPhase.CANCELED && touches [i].touchPhase != MyTouchPhase.NONE) {
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
					touches [i].deltaTouchPosition = new Vector3 (Input.touches [i].deltaPosition.x, Input.touches [i].deltaPosition.y, 0);
				} else {
					// lastTouchPosition is updated only at the end of Process, so this is the
					// mouse movement since the last frame; on a BEGAN frame it is zero.
					touches [i].deltaTouchPosition = touches [i].touchPosition - touches [i].lastTouchPosition;
				}
			}			
		}
	}
	
	void DefineLastPostion ()
	{
		for (int i = 0; i < touchCount; i++) {
			touches [i].lastTouchPosition = touches [i].touchPosition;
		}
	}
	
	void DefineSwipeDirection ()
	{
		for (int i = 0; i < touchCount; i++) {
			float x = touches [i].deltaTouchPosition.x;
			float y = touches [i].deltaTouchPosition.y;
				
			// The larger axis decides the direction. For example, a delta of (5, -3) gives RIGHT,
			// while (3, 3) or a zero delta gives NONE.
			if (x > 0 && x > Mathf.Abs (y))
				touches [i].currentSwipeDirection = SwipeDirection.RIGHT;
			else if (x < 0 && Mathf.Abs (x) > Mathf.Abs (y))
				touches [i].currentSwipeDirection = SwipeDirection.LEFT;
			else if (y > 0 && y > Mathf.Abs (x))
				touches [i].currentSwipeDirection = SwipeDirection.UP;
			else if (y < 0 && Mathf.Abs (y) > Mathf.Abs (x))
				touches [i].currentSwipeDirection = SwipeDirection.DOWN;
			else
				touches [i].currentSwipeDirection = SwipeDirection.NONE;				
		}
			
		for (int i = (touchCount); i < maxTouch; i++) {
			touches [i].currentSwipeDirection = SwipeDirection.NONE;
		}
	}
	
	void DefineLastSwipeDirection ()
	{
		for (int i = 0; i < touchCount; i++) {
			// NONE is skipped, so a frame with no movement keeps the previous direction.
			if ((touches [i].currentSwipeDirection != SwipeDirection.NONE))
				touches [i].lastSwipeDirection = touches [i].currentSwipeDirection;
		}
	}
	
	void DefineClicked ()
	{
		//define click
		for (int i = 0; i < touchCount; i++) {
			if (touches [i].touchPhase == MyTouchPhase.ENDED || touches [i].touchPhase == MyTouchPhase.CANCELED) {
				// Example: a start of (100, 100) and an end of (110, 120) are about 22.4 pixels
				// apart, under 30, so this counts as a click.
				if (Vector3.Distance (touches [i].startTouchPosition, touches [i].endTouchPosition) < clickZone) {
					touches [i].clickedPosition = touches [i].endTouchPosition;
					touches [i].clicked = true;
				} else {
					touches [i].clickedPosition = Vector3.zero;
					touches [i].clicked = false;
				}
			} else {
				touches [i].clickedPosition = Vector3.zero;
				touches [i].clicked = false;
			}
		}
	}
	
	void DefineFingerID ()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			for (int i = 0; i < touchCount; i++) {
				touches [i].fingerID = Input.touches [i].fingerId;
			}
		} else {
			// The mouse is reported as finger 1 while it counts as a touch, and as 0 otherwise.
			if (touchCount > 0)
				touches [0].fingerID = 1;
			else
				touches [0].fingerID = 0;
		}
	}
	
	void DefineMyTouch ()
	{
		myTouch = touches [0];
	}
}
