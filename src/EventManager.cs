/*
 * Static publish-subscribe hub for game-wide notifications. Any script raises an event through its
 * matching Call method, and listeners such as GameController attach handlers with += and detach
 * them with -=. Because the events are static, subscriptions are not tied to this component's
 * lifetime, so a listener must remove its handler before it is destroyed.
 */
using UnityEngine;

// =============================================================================
// class EventManager
// =============================================================================
public class EventManager : MonoBehaviour
{
	// -------------------------------------------------------------------------
	// EventHandlers
	// -------------------------------------------------------------------------
	public delegate void EhdlGameState(GameState pstate);
	public delegate void EhdlShowUI(UIType ptype, UIType ptypeLast);
	public delegate void EhdlShowBackground(UIBackgroundType ptype);
	public delegate void EhdlTimerState(TimerState pstate);
	public delegate void EhdlTimerAlarm(bool pactive);
	public delegate void EhdlUIResolution(bool pretina);
	
	// -------------------------------------------------------------------------
	// Event-Delegates
	// -------------------------------------------------------------------------
	public static event EhdlGameState EventSetGameState;
	/// <summary>
	/// Handlers on one event run in the order they were added, since each event is a multicast
	/// delegate.
	/// </summary>
	public static event EhdlShowUI EventShowUI;
	public static event EhdlShowBackground EventShowBackground;
	public static event EhdlTimerState EventSetTimerState;
	public static event EhdlTimerAlarm EventSetAlarm;
	public static event EhdlUIResolution EventSetUIResolution;
	
	// -------------------------------------------------------------------------
	// Event-Calls
	// -------------------------------------------------------------------------
	public static void CallEventSetGameState(GameState pstate) 
	{ if (EventSetGameState != null) EventSetGameState(pstate); }
	/// <summary>
	/// Each Call method checks for null first, so raising an event with no subscribers does nothing
	/// instead of throwing.
	/// </summary>
	public static void CallEventShowUI(UIType ptype, UIType ptypeLast) 
	{ if (EventShowUI != null) EventShowUI(ptype, ptypeLast); }
	public static void CallEventShowBackground(UIBackgroundType ptype) 
	{ if (EventShowBackground != null) EventShowBackground(ptype); }
	public static void CallEventSetTimerState(TimerState pstate) 
	{ if (EventSetTimerState != null) EventSetTimerState(pstate); }
	public static void CallEventSetAlarm(bool pactive)
	{ if (EventSetAlarm != null) EventSetAlarm(pactive); }
	public static void CallEventSetUIResolution(bool pretina)
	{ if (EventSetUIResolution != null) EventSetUIResolution(pretina); }
}
