using UnityEngine;

/// <summary>
/// Tints the crosshair sprite red or green through static methods and records the current colour in
/// isRed. The sprite is cached in Start, so both setters depend on Start having run first.
/// </summary>
public class CrosshairControl : MonoBehaviour {
    public static bool isRed;

    void Start()
    {
        mySprite = GetComponent<UISprite>();
    }

    private static UISprite mySprite = null;

    public static void SetRed()
    {
        mySprite.color = Color.red;
        isRed = true;
    }

    public static void SetGreen()
    {
        mySprite.color = Color.green;
        isRed = false;
    }
}
