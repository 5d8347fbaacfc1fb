/*
 * On entering Playing, it restores the time scale to one, which the pause state set near zero, and
 * hides the banner ad. It then switches to ambient and gameplay music. The IsPlaying checks keep
 * tracks that are already running from restarting.
 */
using UnityEngine;

public class PlayingState : MonoBehaviour 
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
		if (state == GameState.Playing)
		{
			Time.timeScale = 1;
			
			AD.HideADBanner();
			
			if (!AudioController.IsPlaying("Ambient"))
			{
				AudioController.Play("Ambient");
			}
			if (AudioController.IsPlaying("Music_Menu"))
			{
				AudioController.Stop("Music_Menu");
			}
			if (!AudioController.IsPlaying("Music_Playing"))
			{
				AudioController.Play("Music_Playing");
			}
		}
	}
}
