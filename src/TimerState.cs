/// <summary>
/// The timer counts down while Running and rings in Alarm.
/// </summary>
public enum TimerState {
	Idle,
	Running,
	Alarm
}
