using UnityEngine;

public class ScreenBloodSplatter : MonoBehaviour
{
    public GameObject bloodSprite;

	void OnSpawned ()
    {
        // A new TweenAlpha fades the splatter from 1 to 0 over 0.4 s each time it spawns.
        TweenAlpha temp = bloodSprite.AddComponent<TweenAlpha>();
        temp.alpha = 1;
        temp.duration = 0.4f;
        temp.to = 0;
	}
	
    void OnDespawned()
    {
        // Removes the tween that OnSpawned added to bloodSprite.
        TweenAlpha temp = bloodSprite.GetComponent<TweenAlpha>();
        if (temp)
        {
            Destroy(temp);
        }
    }
}
