/// <summary>
/// Two styles with fixed numbers: FlyInOut zero and OnOff one.
/// </summary>
public enum UIMoveStyle
{
	FlyInOut	= 0,
	OnOff		= 1
}
