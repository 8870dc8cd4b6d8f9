using System;
using System.Runtime.InteropServices;

namespace Engine
{
	///////////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// Plain sequential floats, so the vector crosses the native calls by value.
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	public struct Float3
	{
		public Float3( float x_, float y_, float z_ )
		{
			x = x_;
			y = y_;
			z = z_;
		}

		public void set( float x_, float y_, float z_ )
		{
			x = x_;
			y = y_;
			z = z_;
		}

		public Float4 toFloat4( float w_ )
		{
			return new Float4( x, y, z, w_ );
		}

		public override string ToString()
		{
			return string.Format( "{0} {1} {2}", x, y, z );
		}

		//////

		public static Float3 operator +( Float3 a, Float3 b )
		{
			return new Float3( a.x + b.x, a.y + b.y, a.z + b.z );
		}

		public static Float3 operator -( Float3 a, Float3 b )
		{
			return new Float3( a.x - b.x, a.y - b.y, a.z - b.z );
		}

		public static Float3 operator *( Float3 a, float s )
		{
			return new Float3( a.x * s, a.y * s, a.z * s );
		}

		/// <summary>
		/// The product of two vectors is their dot product.
		/// </summary>
		public static float operator *( Float3 a, Float3 b )
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public float x, y, z;
	};
}
