using UnityEngine;

/// <summary>
/// Game mode.
/// </summary>
public enum GameMode
{
	/// <summary>
	/// Explicit values pin each mode's integer; keep them when adding modes.
	/// </summary>
	Arcade = 0,

	Endless = 1,
}
