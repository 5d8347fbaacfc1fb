using UnityEngine;

public class LookatCamera : MonoBehaviour {
	
	Transform myCamera;
	Transform myTrans;
	
	
	// Use this for initialization
	void Start () {
		myCamera = GameObject.Find("Main Camera").transform;
		myTrans = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(myCamera)
		{
			// Forward points from this object toward the camera, so its front faces the viewer.
			myTrans.forward = myCamera.position - myTrans.position;
		}
	}
}
