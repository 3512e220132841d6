// Stand-in for the Unity engine's object model (not Unity's code): objects, components and
// transforms, with only the members that src/ and the example use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		private string objectName = string.Empty;

		public virtual string name {
			get { return objectName; } set { objectName = value; }
		}

		public static T FindObjectOfType<T>() where T : Object {
			return FindObjectOfType( typeof(T) ) as T;
		}

		/// <summary>
		/// The first component of that type on an active object, in creation order.
		/// </summary>
		public static Object FindObjectOfType( Type ptype ) {

			foreach( GameObject go in Engine.objects ) {
				if( !go.activeInHierarchy ) { continue; }
				foreach( Component c in go.components ) {
					if( ptype.IsInstanceOfType( c ) ) { return c; }
				}
			}

			return null;

		}

	}

	public class Component : Object {

		public GameObject gameObject;

		public override string name {
			get { return gameObject.name; } set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Camera camera {
			get { return GetComponent<Camera>(); }
		}

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}

	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class GameObject : Object {

		internal List<Component> components = new List<Component>();
		private bool active = true;
		public readonly Transform transform;

		/// <summary>
		/// A new object belongs to the scene that is being built.
		/// </summary>
		public GameObject( string pname ) {
			name = pname;
			transform = AddComponent<Transform>();
			Engine.objects.Add( this );
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy ); }
		}

		public void SetActive( bool pvalue ) {
			active = pvalue;
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add( c );
			return c;
		}

		public T GetComponent<T>() where T : class {
			foreach( Component c in components ) {
				if( c is T ) { return c as T; }
			}
			return null;
		}

		public void SendMessage( string pmethod ) {
			Send( pmethod, new object[0] );
		}

		public void SendMessage( string pmethod, object pvalue ) {
			Send( pmethod, new object[] { pvalue } );
		}

		/// <summary>
		/// Calls the method of that name on each component, as the engine does, and logs an error when
		/// none has it.
		/// </summary>
		private void Send( string pmethod, object[] pargs ) {

			if( !activeInHierarchy ) { return; }

			bool received = false;
			foreach( Component c in components.ToArray() ) {
				received |= Engine.Call( c, pmethod, pargs );
			}

			if( !received ) {
				Debug.LogError( "SendMessage " + pmethod + " has no receiver!" );
			}

		}

		public static GameObject Find( string pname ) {
			foreach( GameObject go in Engine.objects ) {
				if( go.name == pname && go.activeInHierarchy ) { return go; }
			}
			return null;
		}

	}

	/// <summary>
	/// Positions add up along the parents; rotation is kept as set, as no parent of src/ rotates.
	/// </summary>
	public class Transform : Component {

		public Transform parent;
		public Vector3 localPosition = Vector3.zero;
		public Vector3 localScale = new Vector3( 1.0f, 1.0f, 1.0f );
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}

		public void Rotate( Vector3 peulers ) {
			rotation = rotation * Quaternion.Euler( peulers );
		}

	}

	/// <summary>
	/// The engine's frame loop: loads the scene built so far and runs its frames.
	/// </summary>
	public static class Engine {

		public static List<GameObject> objects = new List<GameObject>();
		public static System.IO.TextWriter output = Console.Out;

		private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// Each device effect and log line is one line of output.
		/// </summary>
		public static void Print( string ptext ) {
			output.WriteLine( ptext );
		}

		public static void Clear() {
			objects.Clear();
			Time.Reset();
			Input.Clear();
			Application.hasQuit = false;
		}

		/// <summary>
		/// Awake on every component in creation order, then Start on every component.
		/// </summary>
		public static void Load() {
			List<Component> all = Components( false );
			foreach( Component c in all ) { Call( c, "Awake", new object[0] ); }
			foreach( Component c in all ) { Call( c, "Start", new object[0] ); }
		}

		public static void Frame( float pstep ) {
			Time.Advance( pstep );
			foreach( Component c in Components( true ) ) { Call( c, "Update", new object[0] ); }
			foreach( Component c in Components( true ) ) { Call( c, "LateUpdate", new object[0] ); }
			Input.Clear();
		}

		private static List<Component> Components( bool ponlyRunning ) {
			List<Component> list = new List<Component>();
			foreach( GameObject go in objects ) {
				if( ponlyRunning && !go.activeInHierarchy ) { continue; }
				foreach( Component c in go.components ) {
					if( ponlyRunning && c is Behaviour && !( (Behaviour)c ).enabled ) { continue; }
					list.Add( c );
				}
			}
			return list;
		}

		/// <summary>
		/// Calls the method, private ones and those of base classes too; false when it has none.
		/// </summary>
		internal static bool Call( Component pcomponent, string pmethod, object[] pargs ) {

			string key = pcomponent.GetType().FullName + "." + pmethod;
			MethodInfo m;
			if( !methods.TryGetValue( key, out m ) ) {
				for( Type t = pcomponent.GetType(); m == null && t != null; t = t.BaseType ) {
					m = t.GetMethod( pmethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly );
				}
				methods[key] = m;
			}

			if( m == null ) { return false; }

			try {
				m.Invoke( pcomponent, m.GetParameters().Length == 0 ? null : pargs );
			} catch( TargetInvocationException e ) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture( e.InnerException ).Throw();
			}
			return true;

		}

	}

}
