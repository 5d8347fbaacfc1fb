/// <summary>
/// Tells how the next item/clip to play should be chosen.
/// </summary>
public enum AudioPickSubItemMode
{
	/// <summary>
	/// No item/clip will be played.
	/// </summary>
	Disabled,

	/// <summary>
	/// Next item/clip played will be chosen randomly.
	/// </summary>
	Random,

	/// <summary>
	/// Next item/clip played will be chosen randomly, but not the same one twice in a row.
	/// </summary>
	RandomNotSameTwice,

	/// <summary>
	/// Each item/clip will be played in sequence.
	/// </summary>
	Sequence,

	/// <summary>
	/// Each item/clip will be played in sequence, but starting at a random index.
	/// </summary>
	SequenceWithRandomStart,

	/// <summary>
	/// All items/clips will be played simultaneously.
	/// </summary>
	AllSimultaneously,

	/// <summary>
	/// 2 items/clips will be played simultaneously.
	/// </summary>
	TwoSimultaneously
}
