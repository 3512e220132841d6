/// <summary>
/// The screens that UIController shows.
/// </summary>
public enum UIType {
	Home,
	Settings,
	Informations,
	Challenge
}
