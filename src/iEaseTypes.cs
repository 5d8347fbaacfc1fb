public enum iEaseType
{
    /// <summary>
    /// Values are implicit from zero in declaration order; inserting a member shifts every later
    /// ease and changes any integer already stored for it.
    /// </summary>
    easeInQuad,
    easeOutQuad,
    easeInOutQuad,
    easeInCubic,
    easeOutCubic,
    easeInOutCubic,
    easeInQuart,
    easeOutQuart,
    easeInOutQuart,
    easeInQuint,
    easeOutQuint,
    easeInOutQuint,
    easeInSine,
    easeOutSine,
    easeInOutSine,
    easeInExpo,
    easeOutExpo,
    easeInOutExpo,
    easeInCirc,
    easeOutCirc,
    easeInOutCirc,
    /// <summary>
    /// linear sits mid-list, so default(iEaseType) is easeInQuad.
    /// </summary>
    linear,
    spring,
    easeInBounce,
    easeOutBounce,
    easeInOutBounce,
    easeInBack,
    easeOutBack,
    easeInOutBack,
    easeInElastic,
    easeOutElastic,
    easeInOutElastic,
    punch
};
/// <summary>
/// LoopType: the way an animation repeats
/// </summary>
public enum LoopType
{
	/// <summary>
	/// The animation will get to the end and repeat from the beginning
	/// </summary>
	loop,
	/// <summary>
	/// The animation will go back and forth in a continuous loop
	/// </summary>
	pingPong
}
