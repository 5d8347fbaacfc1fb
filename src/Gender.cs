/// <summary>
/// Two values with explicit numbers: Male is zero, Female is one.
/// </summary>
public enum Gender
{
	Male = 0,
	Female = 1
}
