/// <summary>
/// The languages the translation table holds, English first: it is the default before a language is chosen.
/// </summary>
public enum LangType
{
	English,
	Spanish,
	German,
	Russian,
	French
}
