using UnityEngine;

/// <summary>
/// Plays the zombie's Animator state of the same name as its ZombieState.
/// </summary>
public class ZombieAnim : MonoBehaviour {
	
	private Animator myAnimator;
	
	void Awake() {
		myAnimator = GetComponent<Animator>();
	}
	
	public void PlayAnim(ZombieState state) {
		myAnimator.Play(state.ToString());
	}
}
