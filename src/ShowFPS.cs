using UnityEngine;

public class ShowFPS : MonoBehaviour {
	private int fps;		
	public float refreshRate = 0.5f;	
	
	private float timeCount;
	private int frameCount;
	void LateUpdate()
	{
		frameCount += 1;
		timeCount += Time.deltaTime;
	}
	void OnGUI ()
	{
		if(timeCount > refreshRate)
        {
            // Frames counted over the window, divided by the time it measured; e.g. 16 frames in
            // 0.5 s gives 32.
            fps=  Mathf.FloorToInt(  frameCount / timeCount );
			frameCount = 0;
        	timeCount = 0;
		}
		
		GUILayout.BeginArea(new Rect(Screen.width * 0.9f, Screen.height * 0.02f, Screen.width * 0.2f, Screen.height * 0.1f));
		GUILayout.Label ("FPS: " + fps.ToString ());
		
		GUILayout.EndArea ();
	}
}
