/// <summary>
/// Two values by declaration order: Clip is zero, Item is one.
/// </summary>
public enum AudioSubItemType
{
	Clip,
	Item
}
