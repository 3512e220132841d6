/// <summary>
/// The languages of LanguageManager's texts.
/// </summary>
public enum LanguageType {
	EN,
	DE,
	FR
}
