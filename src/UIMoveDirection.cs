/// <summary>
/// Fixed numbers: Down zero, Up one, Left two, Right three.
/// </summary>
public enum UIMoveDirection
{
	Down	= 0,
	Up		= 1,
	Left	= 2,
	Right	= 3
}
