// Stand-in for the Unity engine's sound, vibration, animation, camera and sprite types (not Unity's
// code), with only the members that src/ and the example use. Nothing is rendered or heard: a sound
// played and a vibration print one line each.
namespace UnityEngine {

	/// <summary>
	/// Plays for clipLength seconds of game time, the length of the clip the scene sets.
	/// </summary>
	public class AudioSource : Behaviour {

		public float clipLength = 1.0f;
		private float playStart = float.NegativeInfinity;

		public bool isPlaying {
			get { return Time.time - playStart < clipLength; }
		}

		public void Play() {
			playStart = Time.time;
			Engine.Print( "sound " + name );
		}

		public void Stop() {
			playStart = float.NegativeInfinity;
		}

	}

	public static class AudioListener {
		public static float volume = 1.0f;
	}

	public static class Handheld {
		public static void Vibrate() {
			Engine.Print( "vibrate" );
		}
	}

	public class Animation : Behaviour {

		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}

	}

	/// <summary>
	/// Nothing is rendered, so world units are taken as screen pixels.
	/// </summary>
	public class Camera : Behaviour {

		public Rect rect = new Rect( 0.0f, 0.0f, 1.0f, 1.0f );
		public float orthographicSize = 1.0f;

		public static Camera main {
			get { return FindObjectOfType<Camera>(); }
		}

		public Vector3 WorldToScreenPoint( Vector3 pposition ) {
			return pposition;
		}

	}

	/// <summary>
	/// A blank placeholder for the art: a name only.
	/// </summary>
	public class Sprite : Object {
		public Sprite( string pname ) {
			name = pname;
		}
	}

}
