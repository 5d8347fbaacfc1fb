using UnityEngine;

/// <summary>
/// Each frame in the coins menu, shows buttons based on the saved rating and like flags and
/// repositions the grid when one changes.
/// </summary>
public class FreeCoinsBtnManager : MonoBehaviour {
	
	// free coins buttons
	public GameObject btnRateUs, btnFacebookLike, btnTweet, btnDailyReward;
	// attach UIGrid to update button position
	public UIGrid grid;
	
	/// <summary>
	/// Re-read from PlayerPrefs every frame, so they are never stale.
	/// </summary>
	private bool rated;
	private bool liked;
	
	void Update() {
		// if in Pause and more coins menu
		if (MenuManager.currentState == MenuState.MoreCoinsMenu) {
			
			// get from database, the user has rated the game
			rated = PlayerPrefs.GetInt("Rated", 0) == 0?false:true;
			// get from database, the user has liked the Facebook page
			liked = PlayerPrefs.GetInt("FacebookLike", 0) == 0?false:true;
			
			if (rated) {
				if (btnRateUs && btnRateUs.activeSelf) {
					btnRateUs.SetActive(false);
					grid.Reposition();	
				}
				if (btnDailyReward && !btnDailyReward.activeSelf) {
					btnDailyReward.SetActive(true);
					grid.Reposition();	
				}
			} else {
				if (btnRateUs && !btnRateUs.activeSelf) {
					btnRateUs.SetActive(true);
					grid.Reposition();	
				}
				if (btnDailyReward && btnDailyReward.activeSelf) {
					btnDailyReward.SetActive(false);
					grid.Reposition();	
				}
			}
			
			// Once liked, the like button is swapped for the tweet button.
			if (liked) {
				if (btnFacebookLike && btnFacebookLike.activeSelf) {
					btnFacebookLike.SetActive(false);
					grid.Reposition();	
				}
				if (btnTweet && !btnTweet.activeSelf) {
					btnTweet.SetActive(true);
					grid.Reposition();	
				}
			} else {
				if (btnFacebookLike && !btnFacebookLike.activeSelf) {
					btnFacebookLike.SetActive(true);
					grid.Reposition();	
				}
				if (btnTweet && btnTweet.activeSelf) {
					btnTweet.SetActive(false);
					grid.Reposition();	
				}
			}
			
		}	
	}
}
