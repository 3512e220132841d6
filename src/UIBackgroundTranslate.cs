/// <summary>
/// How a background moves in: not at all, or from the bottom or the top.
/// </summary>
public enum UIBackgroundTranslate {
	Idle,
	FromBottom,
	FromTop
}
