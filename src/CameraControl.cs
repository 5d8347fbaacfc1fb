using UnityEngine;

/// <summary>
/// Rotates this transform from a single touch dragged in the left 60% of the screen; the first such
/// touch in the list wins each frame.
/// </summary>
public class CameraControl : MonoBehaviour {
	
	// speed of rotation
	public float rotationSpeed;
	// limit of rotation up and down
	public Vector2 rotateYLimit = new Vector2(0f, 85f);
	
	// current camera
	public Transform mainCamera;
	
	// my transform
	private Transform myTrans;
	// record for last finger ID
	private int lastFingerID;
	// record for current finger ID
	private int CurrentFingerID;
	
	// euler delta x
	private float eulerDeltaX;
	// euler delta y
	private float eulerDeltaY;
	// is controlling the camera
	private bool controlling;
	
	/// <summary>
	/// Static, so one flag pauses every CameraControl instance at once.
	/// </summary>
	private static bool _canWork = true;
	public static bool CanWork {
		get {
			return _canWork;
		}
		set {
			_canWork = value;
		}
	}
		
	void Start() {
		// initial
		myTrans = transform;
	}
	
	void LateUpdate() {
		// only control the camera when allowed and the game state is playing
		if (_canWork && GameManager.currentState == GameState.Playing) {
			// process camera
			ProcessCamera();	
		}
	}
	
	void ProcessCamera() {
		// if has touch
		if (TouchManager.touchCount > 0) {
			
			TouchManager.MyTouch myTouch;
			// touches
			foreach (TouchManager.MyTouch tempTouch in TouchManager.touches) {
					// Only the first touch inside the control area is used; the loop breaks after
					// applying it.
					myTouch = tempTouch;
					// if the touch in the camera control area
					if (myTouch.touchPosition.x < Screen.width * 0.6f && myTouch.touchPosition.x > 0) {
						
						controlling = true;
						
						// my touch
						myTouch = tempTouch;
						// A new finger leaves the previous frame's deltas in place for one frame,
						// since they are recomputed only when the finger ID matches the last one.
						CurrentFingerID = myTouch.fingerID;
						
						// if last fingerID and current are same
						if (lastFingerID == CurrentFingerID) {
							// calculate delta x
							eulerDeltaX = myTouch.deltaTouchPosition.x * rotationSpeed * Time.deltaTime;
							// calculate delta y
							eulerDeltaY = -myTouch.deltaTouchPosition.y * rotationSpeed * Time.deltaTime;
						}
						// contorl up and down	
						if (myTrans.eulerAngles.x > 270) {
							// Pitch above 270 is looking up in Unity's 0..360 angles, so a
							// negative lower limit is mapped to 360 + limit; with limit -10 the
							// pitch is clamped to 350..360.
							if (myTrans.eulerAngles.x < 360 && rotateYLimit.x <= 0) {
								myTrans.eulerAngles = new Vector3(Mathf.Clamp(myTrans.eulerAngles.x + eulerDeltaY, 360 + rotateYLimit.x, 360), myTrans.eulerAngles.y + eulerDeltaX, myTrans.eulerAngles.z);
							} else {
								myTrans.eulerAngles = new Vector3(Mathf.Clamp(myTrans.eulerAngles.x + eulerDeltaY, rotateYLimit.x, rotateYLimit.y), myTrans.eulerAngles.y + eulerDeltaX, myTrans.eulerAngles.z);
							}
						} else {
							myTrans.eulerAngles = new Vector3(Mathf.Clamp(myTrans.eulerAngles.x + eulerDeltaY, rotateYLimit.x, rotateYLimit.y), myTrans.eulerAngles.y + eulerDeltaX, myTrans.eulerAngles.z);
						}
						
						// control left and right
						Vector3 tempEuler = myTrans.localEulerAngles;
						// Yaw between 180 and 270 is clamped to at least 240, and yaw between 90
						// and 180 to at most 120, which keeps the view inside a 240..360 and
						// 0..120 arc.
						if (myTrans.localEulerAngles.y < 270 && myTrans.localEulerAngles.y > 180) {
							tempEuler.y = Mathf.Clamp(tempEuler.y, 240, 360);
						} else if (myTrans.localEulerAngles.y > 90 && myTrans.localEulerAngles.y < 180) {
							tempEuler.y = Mathf.Clamp(tempEuler.y, 0, 120);
						}
						myTrans.localEulerAngles = tempEuler;
						
						// record last fingerID
						lastFingerID = CurrentFingerID;
						
						// Stops at the first touch used, so touches later in the list never reset
						// controlling.
						break;
						
					} else {
						// cancel control
						controlling = false;
					}
			}
		}
	}
}
