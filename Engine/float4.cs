using System;
using System.Runtime.InteropServices;

namespace Engine
{
	///////////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// Plain sequential floats, so the vector crosses the native calls by value.
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	public struct Float4
	{
		public Float4( float x_, float y_, float z_, float w_ )
		{
			x = x_;
			y = y_;
			z = z_;
			w = w_;
		}

		public void set( float x_, float y_, float z_, float w_ )
		{
			x = x_;
			y = y_;
			z = z_;
			w = w_;
		}

		/// <summary>
		/// Drops w.
		/// </summary>
		public Float3 toFloat3()
		{
			return new Float3( x, y, z );
		}

		public override string ToString()
		{
			return string.Format( "{0} {1} {2} {3}", x, y, z, w );
		}

		//////

		public static Float4 operator +( Float4 a, Float4 b )
		{
			return new Float4( a.x + b.x, a.y + b.y, a.z + b.z, a.w + b.w );
		}

		public static Float4 operator -( Float4 a, Float4 b )
		{
			return new Float4( a.x - b.x, a.y - b.y, a.z - b.z, a.w - b.w );
		}

		public static Float4 operator *( Float4 a, float s )
		{
			return new Float4( a.x * s, a.y * s, a.z * s, a.w * s );
		}

		/// <summary>
		/// The product of two vectors is their dot product.
		/// </summary>
		public static float operator *( Float4 a, Float4 b )
		{
			return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		}

		public float x, y, z, w;
	};
}
