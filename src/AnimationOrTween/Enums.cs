namespace AnimationOrTween
{
	/// <summary>
	/// Tween disabling events.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// "Automatically disable the tween after it plays in the opposite direction"
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Do not disable the tween component.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// "Automatically disable the tween once it finishes playing."
		/// </summary>

		DisableAfterForward = 1,
	}

	/// <summary>
	/// Whether the target object will be disabled or enabled when the tween begins playing.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// When the tween begins, the target object's active state is left as it is.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// As the tween begins playing, the target object will be enabled, if it was previously disabled.
		/// </summary>

		EnableThenPlay = 1,
	}

	/// <summary>
	/// The direction that the tween should play in.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Play the tween in reverse -- from finish to start.
		/// </summary>

		Reverse = -1,

		/// <summary>
		/// Toggle the tween's mode. Forward becomes Reverse, Reverse becomes Forward.
		/// </summary>

		Toggle = 0,

		/// <summary>
		/// Play the tween as a standard tween -- from Start to Finish.
		/// </summary>

		Forward = 1,
	}

	/// <summary>
	/// Events that can trigger an animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Play the tween on normal mouse click.
		/// </summary>

		OnClick,

		/// <summary>
		/// Play the tween on mouse hover (on Desktop platform).
		/// </summary>

		OnHover,

		/// <summary>
		/// Play the tween on mouse down and release.
		/// </summary>

		OnPress,

		/// <summary>
		/// Play the tween on mouse hover (on Desktop platform).
		/// </summary>

		OnHoverTrue,

		/// <summary>
		/// Play the tween on mouse unhover (on Desktop platform).
		/// </summary>

		OnHoverFalse,

		/// <summary>
		/// Play the tween on mouse down.
		/// </summary>

		OnPressTrue,

		/// <summary>
		/// Play the tween on mouse up.
		/// </summary>

		OnPressFalse,

		/// <summary>
		/// Play the tween when the target button becomes the 'active' button.
		/// </summary>

		OnActivate,

		/// <summary>
		/// Play the tween when the target button's 'active' state is set to 'true'.
		/// </summary>

		OnActivateTrue,

		/// <summary>
		/// Play the tween when the target button's 'active' state is set to 'false'.
		/// </summary>

		OnActivateFalse,

		/// <summary>
		/// Play the tween when a mouse double click is detected.
		/// </summary>

		OnDoubleClick,

		/// <summary>
		/// Play the tween on an 'OnSelect' event.
		/// </summary>

		OnSelect,

		/// <summary>
		/// Play the tween forward on an 'OnSelect' event.
		/// </summary>

		OnSelectTrue,

		/// <summary>
		/// Play the tween backward on an 'OnSelect' event.
		/// </summary>

		OnSelectFalse,
	}
}
