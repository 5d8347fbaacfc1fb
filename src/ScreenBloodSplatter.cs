using UnityEngine;

/// <summary>
/// When spawned, adds a TweenAlpha to bloodSprite that sets its alpha to 1 and fades it to 0 over
/// 0.4 seconds. When despawned, it removes that tween, so each spawn begins a fresh fade.
/// </summary>
public class ScreenBloodSplatter : MonoBehaviour
{
    public GameObject bloodSprite;

	void OnSpawned ()
    {
        TweenAlpha fade = bloodSprite.AddComponent<TweenAlpha>();
        fade.alpha = 1;
        fade.duration = 0.4f;
        fade.to = 0;
	}
	
    void OnDespawned()
    {
        // Removes the tween that OnSpawned added to bloodSprite.
        TweenAlpha fade = bloodSprite.GetComponent<TweenAlpha>();
        if (fade)
        {
            Destroy(fade);
        }
    }
}
