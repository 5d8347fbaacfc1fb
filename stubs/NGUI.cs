// Stand-in for NGUI (the UI plug-in): the widgets and tween the game's scripts use, written from their calls.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1;
}

/// <summary>Lays its active children in a row.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200;

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(i * cellWidth, 0, 0);
			i++;
		}
	}
}

/// <summary>Moves alpha from its value to `to` over duration, in real time, onto the sprite beside it.</summary>
public class TweenAlpha : MonoBehaviour
{
	public float alpha = 1, to, duration = 1;
	float from, elapsed;

	void Start() { from = alpha; }

	void Update()
	{
		elapsed += Time.unscaledDeltaTime;
		alpha = from + (to - from) * Mathf.Clamp(elapsed / duration, 0f, 1f);
		UISprite sprite = GetComponent<UISprite>();
		if (sprite) sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, alpha);
	}
}
