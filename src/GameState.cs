using UnityEngine;

/// <summary>
/// Game state.
/// </summary>
public enum GameState
{
	/// <summary>
	/// Implicit values, so Playing is zero and the default.
	/// </summary>
	Playing,

	Pause,

	NotStart,

	Over,

	PlayAnimation
}
