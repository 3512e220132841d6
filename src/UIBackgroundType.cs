/// <summary>
/// Dark is Home's background; the other screens share the Light one.
/// </summary>
public enum UIBackgroundType {
	Dark,
	Light
}
