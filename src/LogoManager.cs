using UnityEngine;

/// <summary>
/// Plays the logo sound and loads the next level when it ends.
/// </summary>
public class LogoManager : MonoBehaviour {
	
	public AudioSource myAudio;
	public AudioClip logoSound;
	
	// next level name, load it when logo play over
	public string nextLevelName;
	
	/// <summary>
	/// The sound must actually start, or Update loads the next level on the first frame.
	/// </summary>
	void Start() {
		// play sound
		myAudio.clip = logoSound;
		myAudio.Play();
	}
	
	void Update() {
		// if sound stoped
		if (!myAudio.isPlaying) Application.LoadLevel(nextLevelName);	
	}
}
