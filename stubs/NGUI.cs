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

/// <summary>Lays its active children in a row, or in lines of maxPerLine.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200, cellHeight = 200;
	public int maxPerLine;

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf) continue;
			int x = maxPerLine > 0 ? i % maxPerLine : i, y = maxPerLine > 0 ? i / maxPerLine : 0;
			child.localPosition = new Vector3(x * cellWidth, -y * cellHeight, 0);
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
