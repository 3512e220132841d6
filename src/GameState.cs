/// <summary>
/// Whether a game is going on.
/// </summary>
public enum GameState {
	Idle,
	Running
}
