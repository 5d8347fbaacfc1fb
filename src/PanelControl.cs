/*
 * Shows or hides a panel by calling each listed UI element and playing a sound on each change. A
 * flag makes repeated calls do nothing.
 */
using UnityEngine;

public class PanelControl : MonoBehaviour {
	
	public AudioClip flySound;
	public UIElementControl[] elements;
	bool _showed = false;
	
	public bool Showed{
		get{
			// Reading Showed resyncs the flag with the object's active state.
			_showed = gameObject.activeSelf;
			return _showed;
		}
	}
	
	public void Show(){
		if(!_showed)
		{
			if(!gameObject.activeSelf)
			{
				gameObject.SetActive(true);
			}
			
			foreach(UIElementControl uec in elements)
			{
				uec.Show();
			}
			
			_showed = true;
			
			PlaySound();
		}
	}
	
	public void Hide(){
		if(_showed)
		{
			foreach(UIElementControl uec in elements)
			{
				uec.Hide();
			}
			
			_showed = false;
			PlaySound();
		}
	}
	
	void PlaySound(){
		// Adds an AudioSource the first time one is needed.
		if(!audio)
		{
			gameObject.AddComponent<AudioSource>();
		}
		audio.clip = flySound;
		// Stopping first restarts the clip when calls come quickly.
		if(audio.isPlaying)
		{
			audio.Stop();
		}
		
		audio.Play();
	}
}
