/*
 * Reacts to the game entering the Over state. It shows a banner ad, reports the playing time to
 * the current mode's leaderboard when logged in, and swaps the gameplay music and ambience for
 * menu music. It listens only while enabled.
 */
using UnityEngine;

public class OverState : MonoBehaviour 
{	
	void OnEnable ()
	{
		GameManager.OnEnterState += OnEnterState;
	}
	
	void OnDisable ()
	{
		// Unsubscribing keeps the static event from calling this handler after the object is
		// disabled or destroyed.
		GameManager.OnEnterState -= OnEnterState;
	}
	
	void OnEnterState (GameState state)
	{
		if (state == GameState.Over)
		{
			AD.ShowADBanner();
			
			if (Leaderboard.IsLoggedIn())
        	{
           		// Modes other than Endless and Arcade report no score.
           		if (DataManager.mode == GameMode.Endless)
				{
					Leaderboard.ReportScoreAndGetRank(GameManager.playingTime, Leaderboards.EndlessSurvivalTime);
				}
				if (DataManager.mode == GameMode.Arcade)
				{
					Leaderboard.ReportScoreAndGetRank(GameManager.playingTime, Leaderboards.ArcadeSurvivalTime);
				}
     		}
			
			if (AudioController.IsPlaying("Ambient"))
			{
				AudioController.Stop("Ambient");
			}
			if (!AudioController.IsPlaying("Music_Menu"))
			{
				AudioController.Play("Music_Menu");
			}
			if (AudioController.IsPlaying("Music_Playing"))
			{
				AudioController.Stop("Music_Playing");
			}
		}
	}
}
