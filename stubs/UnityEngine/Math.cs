// Stand-in for the Unity engine's math types (not Unity's code): only the members that src/ and the
// example use, doing the real math.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2( float px, float py ) {
			x = px;
			y = py;
		}

		public static Vector2 zero {
			get { return new Vector2( 0.0f, 0.0f ); }
		}

		public override string ToString() {
			return string.Format( CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y );
		}

	}

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3( float px, float py, float pz ) {
			x = px;
			y = py;
			z = pz;
		}

		public static Vector3 zero {
			get { return new Vector3( 0.0f, 0.0f, 0.0f ); }
		}

		public float magnitude {
			get { return (float)Math.Sqrt( x * x + y * y + z * z ); }
		}

		public static Vector3 operator +( Vector3 pa, Vector3 pb ) { return new Vector3( pa.x + pb.x, pa.y + pb.y, pa.z + pb.z ); }
		public static Vector3 operator -( Vector3 pa, Vector3 pb ) { return new Vector3( pa.x - pb.x, pa.y - pb.y, pa.z - pb.z ); }
		public static Vector3 operator *( Vector3 pa, float pd ) { return new Vector3( pa.x * pd, pa.y * pd, pa.z * pd ); }
		public static Vector3 operator *( float pd, Vector3 pa ) { return pa * pd; }
		public static Vector3 operator /( Vector3 pa, float pd ) { return new Vector3( pa.x / pd, pa.y / pd, pa.z / pd ); }

		/// <summary>
		/// Turns the direction from pa towards pb by the share pt (clamped to 0..1) of the angle
		/// between them, and moves the length linearly; with a zero or opposite vector it moves
		/// straight.
		/// </summary>
		public static Vector3 Slerp( Vector3 pa, Vector3 pb, float pt ) {

			pt = Mathf.Clamp01( pt );
			float ma = pa.magnitude;
			float mb = pb.magnitude;
			Vector3 lerp = pa + ( pb - pa ) * pt;

			if( ma < 1e-6f || mb < 1e-6f ) { return lerp; }

			Vector3 da = pa / ma;
			Vector3 db = pb / mb;
			double dot = Math.Max( -1.0, Math.Min( 1.0, da.x * db.x + da.y * db.y + da.z * db.z ) );
			double angle = Math.Acos( dot );
			double sin = Math.Sin( angle );

			if( sin < 1e-6 ) { return lerp; }

			float wa = (float)( Math.Sin( ( 1.0 - pt ) * angle ) / sin );
			float wb = (float)( Math.Sin( pt * angle ) / sin );
			return ( da * wa + db * wb ) * ( ma + ( mb - ma ) * pt );

		}

		public override string ToString() {
			return string.Format( CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z );
		}

	}

	/// <summary>
	/// Rotations about z only, which is all src/ uses.
	/// </summary>
	public struct Quaternion {

		public float z;
		public float w;

		public static Quaternion identity {
			get { return Euler( Vector3.zero ); }
		}

		/// <summary>
		/// Euler reads only the z angle in this stub and drops x and y, unlike Unity, where Euler
		/// rotates about all three axes.
		/// </summary>
		public static Quaternion Euler( Vector3 peulers ) {
			double half = peulers.z * Math.PI / 360.0;
			return new Quaternion { z = (float)Math.Sin( half ), w = (float)Math.Cos( half ) };
		}

		public static Quaternion operator *( Quaternion pa, Quaternion pb ) {
			return new Quaternion { z = pa.w * pb.z + pa.z * pb.w, w = pa.w * pb.w - pa.z * pb.z };
		}

		/// <summary>
		/// The angle about z, 0 to 360 degrees.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double angle = 2.0 * Math.Atan2( z, w ) * 180.0 / Math.PI;
				return new Vector3( 0.0f, 0.0f, (float)( ( angle % 360.0 + 360.0 ) % 360.0 ) );
			}
		}

	}

	public struct Rect {

		public float x;
		public float y;
		public float width;
		public float height;

		public Rect( float px, float py, float pwidth, float pheight ) {
			x = px;
			y = py;
			width = pwidth;
			height = pheight;
		}

		public static bool operator ==( Rect pa, Rect pb ) {
			return pa.x == pb.x && pa.y == pb.y && pa.width == pb.width && pa.height == pb.height;
		}

		public static bool operator !=( Rect pa, Rect pb ) {
			return !( pa == pb );
		}

		public override bool Equals( object pother ) {
			return pother is Rect && this == (Rect)pother;
		}

		public override int GetHashCode() {
			return HashCode.Combine( x, y, width, height );
		}

	}

	public static class Mathf {

		/// <summary>
		/// Halves round to the even number, as in the engine: 5.5 gives 6, 2.5 gives 2.
		/// </summary>
		public static float Round( float pf ) { return (float)Math.Round( pf ); }
		public static int RoundToInt( float pf ) { return (int)Math.Round( pf ); }
		public static int FloorToInt( float pf ) { return (int)Math.Floor( pf ); }
		public static float Sin( float pf ) { return (float)Math.Sin( pf ); }
		public static float Clamp01( float pf ) { return Math.Max( 0.0f, Math.Min( 1.0f, pf ) ); }

		public static float Lerp( float pa, float pb, float pt ) {
			return pa + ( pb - pa ) * Clamp01( pt );
		}

		public static float MoveTowards( float pcurrent, float ptarget, float pmaxDelta ) {
			if( Math.Abs( ptarget - pcurrent ) <= pmaxDelta ) { return ptarget; }
			return pcurrent + Math.Sign( ptarget - pcurrent ) * pmaxDelta;
		}

	}

	public static class Random {

		private static System.Random random = new System.Random();

		/// <summary>
		/// Unity's float Range can return pmax itself, but this stub draws from NextDouble, which
		/// stays below 1, so pmax is reached only when the float result rounds up to it.
		/// </summary>
		public static float Range( float pmin, float pmax ) {
			return pmin + (float)random.NextDouble() * ( pmax - pmin );
		}

		/// <summary>
		/// pmax is not included.
		/// </summary>
		public static int Range( int pmin, int pmax ) {
			// If pmin is greater than pmax, System.Random.Next throws ArgumentOutOfRangeException.
			return random.Next( pmin, pmax );
		}

	}

}
