using UnityEngine;

/// <summary>
/// Plays the player's Animator state for a PlayerState, with the hold and fire states of the equipped gun.
/// </summary>
public class PlayerAnim : MonoBehaviour {
	
	// hold and fire states of the spawned gun
	private static string holdAnimation = "Hold";
	private static string fireAnimation = "Fire";
	
	private Animator myAnimator;
	
	void Awake() {
		myAnimator = GetComponent<Animator>();
	}
	
	public void PlayAnim(PlayerState state) {
		switch (state) {
		case PlayerState.Idle:
			myAnimator.Play(holdAnimation);
			break;
		case PlayerState.Fire:
			myAnimator.Play(fireAnimation);
			break;
		case PlayerState.Reload:
			myAnimator.Play("Reload");
			break;
		}
	}
	
	public static void SetHoldAndFireAnimation() {
		holdAnimation = GunManager.myGunData.gunName + "_Hold";
		fireAnimation = GunManager.myGunData.gunName + "_Fire";
	}
}
