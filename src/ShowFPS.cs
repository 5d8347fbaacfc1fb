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
            // Frames counted over the window, scaled to one second; e.g. 16 frames in a 0.5 s
            // window gives 16 * 2 = 32. The scale uses refreshRate, not the measured timeCount.
            fps=  Mathf.FloorToInt(  ( 1f / refreshRate ) * frameCount );
			frameCount = 0;
        	timeCount = 0;
		}
		
		GUILayout.BeginArea(new Rect(Screen.width * 0.9f, Screen.height * 0.02f, Screen.width * 0.2f, Screen.height * 0.1f));
		GUILayout.Label ("FPS: " + fps.ToString ());
		
		GUILayout.EndArea ();
	}
}
