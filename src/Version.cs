/// <summary>
/// Four named values, numbered zero to three in declaration order.
/// </summary>
public enum Version {
	SelnetixGames,
	QuataNex,
	Amazon,
	Mac,
}
