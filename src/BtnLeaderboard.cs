using UnityEngine;

/// <summary>
/// When the player is logged in, reports GameManager.playingTime to the leaderboard for the current
/// mode and then opens that leaderboard. Otherwise it calls Leaderboard.Init and reports nothing.
/// </summary>
public class BtnLeaderboard : MonoBehaviour {

	void OnClick () {
        if (Leaderboard.IsLoggedIn())
        {
            // A mode other than Endless or Arcade matches neither branch, so in that case a
            // logged-in click does nothing.
            if (DataManager.mode == GameMode.Endless)
            {
                Leaderboard.ReportScoreAndGetRank(GameManager.playingTime, Leaderboards.EndlessSurvivalTime);
                Leaderboard.ShowLeaderboard(Leaderboards.EndlessSurvivalTime);
            }
            if (DataManager.mode == GameMode.Arcade)
            {
                Leaderboard.ReportScoreAndGetRank(GameManager.playingTime, Leaderboards.ArcadeSurvivalTime);
                Leaderboard.ShowLeaderboard(Leaderboards.ArcadeSurvivalTime);
            }
        }
        else
        {
            Leaderboard.Init();
        }
	}
}
