/*
 * Holds the alarm preferences (sound, vibration, and a minimum and maximum duration) and persists
 * them through CryptoPlayerPrefs. Awake keeps the screen from sleeping and loads the stored
 * values. Save must be called explicitly to write changes back. Durations are kept as raw floats,
 * and the InMinutes properties convert them to whole minutes.
 */
using UnityEngine;

// =============================================================================
// class GameSettings
// =============================================================================
public class GameSettings : MonoBehaviour
{
	// -------------------------------------------------------------------------
	// static VARIABLES
    // -------------------------------------------------------------------------
	static GameSettings instance;
	
	// -------------------------------------------------------------------------
	// VARIABLES
	// -------------------------------------------------------------------------
	float alarmDurationMin;
	float alarmDurationMax;
	
	string ppkeyAlarmAudio = "alarm_audio";
	string ppkeyAlarmVibra = "alarm_vibra";
	string ppkeyAlarmDurationMin = "alarm_duration_min";
	string ppkeyAlarmDurationMax = "alarm_duration_max";
	
	bool alarmAudio = true;
	bool alarmVibra = true;
	
	bool lateStart = true;
	
	// =========================================================================
	// PROPERTIES
	// =========================================================================
	public static GameSettings Instance {
		get { 
			if (instance == null) instance = FindObjectOfType<GameSettings>();
			return instance; 
		}
	}
	public bool AlarmAudio {
		// The setter only stores the flag; SetAlarmAudio also applies it to AudioListener.volume.
		get { return alarmAudio; } set { alarmAudio = value; }
	}
	public bool AlarmVibra {
		get { return alarmVibra; }
	}
	public float AlarmDurationMin {
		get { return alarmDurationMin; } set { alarmDurationMin = value; }
	}
	public float AlarmDurationMax {
		get { return alarmDurationMax; } set { alarmDurationMax = value; }
	}
	public float AlarmDurationMinInMinutes {
		// Maps the stored value linearly onto minutes and rounds it: 0.0 gives 1, the default 0.2
		// gives 2.8 rounded to 3, and 1.0 gives 10.
		get { return Mathf.Round(alarmDurationMin * 9.0f + 1.0f); } 
	}
	public float AlarmDurationMaxInMinutes {
		get { return Mathf.Round(alarmDurationMax * 9.0f + 1.0f); } 
	}
	
	// =========================================================================
	// PUBLIC FUNCTION
	// =========================================================================
	public void SetAlarmAudio(bool pvalue)
	{
		alarmAudio = pvalue;
		// Muting sets the global listener volume to 0, which silences every AudioSource, not just
		// the alarm.
		if (alarmAudio) AudioListener.volume = 1.0f;
		else AudioListener.volume = 0.0f;
	}
	public void SetAlarmVibra(bool pvalue)
	{
		alarmVibra=pvalue;
	}
	
	// -------------------------------------------------------------------------
	// AWAKE
	// -------------------------------------------------------------------------
	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Loading in Awake puts the stored values and the audio volume in place before other
		// scripts' Start runs.
		Load();
	}
	
	void Load()
	{
		// The flag is stored as text. bool.Parse accepts the "True"/"False" written by Save, but
		// throws FormatException on any other stored string.
		alarmAudio = bool.Parse(CryptoPlayerPrefs.GetString(ppkeyAlarmAudio,"true"));
		// This goes through SetAlarmAudio so that a saved mute is applied to the listener volume
		// at startup.
		SetAlarmAudio(alarmAudio);
		
		alarmVibra = bool.Parse(CryptoPlayerPrefs.GetString(ppkeyAlarmVibra, "true"));
		
		alarmDurationMin = CryptoPlayerPrefs.GetFloat(ppkeyAlarmDurationMin, 0.0f);
		alarmDurationMax = CryptoPlayerPrefs.GetFloat(ppkeyAlarmDurationMax, 0.2f);
	}
	public void Save()
	{
		CryptoPlayerPrefs.SetString(ppkeyAlarmAudio, alarmAudio.ToString());
		CryptoPlayerPrefs.SetString(ppkeyAlarmVibra, alarmVibra.ToString());
		
		CryptoPlayerPrefs.SetFloat(ppkeyAlarmDurationMin, alarmDurationMin);
		CryptoPlayerPrefs.SetFloat(ppkeyAlarmDurationMax, alarmDurationMax);
		
		CryptoPlayerPrefs.Save();
	}
}
