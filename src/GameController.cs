/*
 * Keeps the current GameState and changes it in response to global events. On Awake it subscribes
 * to UI, timer and alarm notifications from EventManager, and in OnDestroy it removes those
 * handlers. Opening the Settings or Informations UI returns the state to Idle, and a running timer
 * switches it to Running. Each real change is broadcast through
 * EventManager.CallEventSetGameState.
 */
using UnityEngine;

// =============================================================================
// class GameController
// =============================================================================
public class GameController : MonoBehaviour
{
	// -------------------------------------------------------------------------
	// static VARIABLES
    // -------------------------------------------------------------------------
	static GameController instance;
	
	// -------------------------------------------------------------------------
	// VARIABLES
	// -------------------------------------------------------------------------
	string nameDebug = string.Empty;
	GameState state = GameState.Idle;
	
	// =========================================================================
	// PROPERTIES
	// =========================================================================
	public static GameController Instance {
		get { 
			// The first access searches the scene and later ones reuse the cached reference. It
			// stays null if no GameController exists.
			if (instance == null) instance = FindObjectOfType<GameController>();
			return instance; 
		}
	}
	public GameState State {
		// Assigning through this setter changes the state without notifying anyone; SetGameState
		// is the path that also raises the event.
		get { return state; } set { state = value; }
	}
	
	// -------------------------------------------------------------------------
	// AWAKE
	// -------------------------------------------------------------------------
	void Awake()
	{
		nameDebug = gameObject.name;
		
		EventManager.EventShowUI += HandleEventShowUI;
		EventManager.EventSetTimerState += HandleEventSetTimerState;
		EventManager.EventSetAlarm += HandleEventSetAlarm;
	}
	
	// -------------------------------------------------------------------------
	// ONDESTROY
	// -------------------------------------------------------------------------
	void OnDestroy()
	{
		// The events are static, so without removing these handlers the delegates would keep
		// referring to this destroyed component.
		EventManager.EventShowUI -= HandleEventShowUI;
		EventManager.EventSetTimerState -= HandleEventSetTimerState;
		EventManager.EventSetAlarm -= HandleEventSetAlarm;
	}
	
	// =========================================================================
	// PUBLIC FUNCTION
	// =========================================================================
	public void SetGameState(GameState pstate)
	{
		// Skipping an unchanged state means listeners get one event per real transition. For
		// example, two Running timer events in a row raise only one GameState event.
		if (state == pstate) return;
		state = pstate;
		EventManager.CallEventSetGameState(state);
	}
	
	// =========================================================================
	// EVENT-HANDLER
	// =========================================================================
	void HandleEventShowUI(UIType ptype, UIType ptypeLast)
	{
		if (ptype == UIType.Settings || ptype == UIType.Informations)
			SetGameState(GameState.Idle);
	}
	void HandleEventSetTimerState(TimerState pstate)
	{
		if (pstate == TimerState.Running)
			SetGameState(GameState.Running);
	}
	void HandleEventSetAlarm(bool pactive)
	{
		if (pactive)
		{
			
		}
	}
}
