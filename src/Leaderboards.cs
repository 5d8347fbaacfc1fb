/// <summary>
/// Leaderboards.
/// </summary>
public enum Leaderboards
{
	/// <summary>
	/// Explicit numbers fix each board's integer; never renumber existing entries.
	/// </summary>
	EndlessSurvivalTime = 0,

	ArcadeSurvivalTime = 1,
}
