/// <summary>
/// Seven values numbered from zero in declaration order, Chinese first.
/// </summary>
public enum Language {
	Chinese,
	English,
	French,
	Italian,
	Russian,
	Spanish,
	Korean
}
