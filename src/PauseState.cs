/*
 * On entering Pause, it scales time almost to zero and shows both banner and full-screen ads,
 * listening only while enabled.
 */
using UnityEngine;

public class PauseState : MonoBehaviour 
{
	void OnEnable ()
	{
		GameManager.OnEnterState += OnEnterState;
	}
	
	void OnDisable ()
	{
		GameManager.OnEnterState -= OnEnterState;
	}
	
	void OnEnterState (GameState state)
	{
		if (state == GameState.Pause)
		{
			Time.timeScale = 0.00000000001f;
			
			AD.ShowADBanner();
			AD.ShowFullScreenAD();
		}
	}
}
