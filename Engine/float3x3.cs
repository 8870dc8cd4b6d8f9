/*
 * A 3x3 float matrix stored as three row vectors m0, m1, m2. It supports element-wise add,
 * subtract and scale, products with vectors and matrices, and rotations about the X, Y and Z axes.
 * getAngles assumes the multiplication order used by fromAngles.
 */
using System;

namespace Engine
{
	///////////////////////////////////////////////////////////////////////////////

	public struct Float3x3
	{
		public Float3x3( float m00, float m01, float m02,
					 float m10, float m11, float m12,
					 float m20, float m21, float m22 )
		{
			m0 = new Float3( m00, m01, m02 );
			m1 = new Float3( m10, m11, m12 );
			m2 = new Float3( m20, m21, m22 );
		}

		public Float3x3( Float3 m0_, Float3 m1_, Float3 m2_ )
		{
			m0 = m0_;
			m1 = m1_;
			m2 = m2_;
		}

		public void set( float m00, float m01, float m02,
						 float m10, float m11, float m12,
						 float m20, float m21, float m22 )
		{
			m0.set( m00, m01, m02 );
			m1.set( m10, m11, m12 );
			m2.set( m20, m21, m22 );
		}

		public void set( Float3 m0_, Float3 m1_, Float3 m2_ )
		{
			m0 = m0_;
			m1 = m1_;
			m2 = m2_;
		}

		/// <summary>
		/// A column is built from the same component of each row; any index outside 0 to 2 throws
		/// IndexOutOfRangeException.
		/// </summary>
		public Float3 getColumn( int idx )
		{
			switch( idx )
			{
				case 0:
					return new Float3( m0.x, m1.x, m2.x );
				case 1:
					return new Float3( m0.y, m1.y, m2.y );
				case 2:
					return new Float3( m0.z, m1.z, m2.z );
				default:
					throw new IndexOutOfRangeException( "Invalid Float3x3 index." );
			}
		}

		public override string ToString()
		{
			return string.Format( "{0}\n{1}\n{2}\n", m0, m1, m2 );
		}

		//////

		public static Float3x3 operator +( Float3x3 a, Float3x3 b )
		{
			return new Float3x3( a.m0 + b.m0, a.m1 + b.m1, a.m2 + b.m2 );
		}

		public static Float3x3 operator -( Float3x3 a, Float3x3 b )
		{
			return new Float3x3( a.m0 - b.m0, a.m1 - b.m1, a.m2 - b.m2 );
		}

		public static Float3x3 operator *( Float3x3 a, float s )
		{
			return new Float3x3( a.m0 * s, a.m1 * s, a.m2 * s );
		}

		/// <summary>
		/// Each result component pairs one row of m with v through Float3's * operator, so v acts
		/// as a column vector.
		/// </summary>
		public static Float3 operator *( Float3x3 m, Float3 v )
		{
			return new Float3( m.m0 * v, m.m1 * v, m.m2 * v );
		}

		/// <summary>
		/// The columns of b are gathered first so that each product entry combines a row of a with
		/// a column of b.
		/// </summary>
		public static Float3x3 operator *( Float3x3 a, Float3x3 b )
		{
			Float3 c0 = new Float3( b.m0.x, b.m1.x, b.m2.x );
			Float3 c1 = new Float3( b.m0.y, b.m1.y, b.m2.y );
			Float3 c2 = new Float3( b.m0.z, b.m1.z, b.m2.z );

			return new Float3x3( a.m0 * c0, a.m0 * c1, a.m0 * c2,
								 a.m1 * c0, a.m1 * c1, a.m1 * c2,
								 a.m2 * c0, a.m2 * c1, a.m2 * c2 );
		}

		public static Float3x3 fromAngleX( float alpha_x )
		{
			return new Float3x3( 1.0f, 0.0f, 0.0f,
								 0.0f, (float)Math.Cos( alpha_x ), -(float)Math.Sin( alpha_x ),
								 0.0f, (float)Math.Sin( alpha_x ), (float)Math.Cos( alpha_x ) );
		}

		public static Float3x3 fromAngleY( float alpha_y )
		{
			return new Float3x3( (float)Math.Cos( alpha_y ), 0.0f, (float)Math.Sin( alpha_y ),
								 0.0f, 1.0f, 0.0f,
								 -(float)Math.Sin( alpha_y ), 0.0f, (float)Math.Cos( alpha_y ) );
		}

		public static Float3x3 fromAngleZ( float alpha_z )
		{
			return new Float3x3( (float)Math.Cos( alpha_z ), -(float)Math.Sin( alpha_z ), 0.0f,
								 (float)Math.Sin( alpha_z ), (float)Math.Cos( alpha_z ), 0.0f,
								 0.0f, 0.0f, 1.0f );
		}

		/// <summary>
		/// Applied to a column vector, the product Z*Y*X rotates about X first, then Y, then Z.
		/// </summary>
		public static Float3x3 fromAngles( float alpha_x, float alpha_y, float alpha_z )
		{
			return Float3x3.fromAngleZ( alpha_z ) * Float3x3.fromAngleY( alpha_y ) * Float3x3.fromAngleX( alpha_x );
		}
		/// <summary>
		/// This reads back the fromAngles order: the bottom row gives the X and Y angles, and the
		/// first column gives Z. Y stays within -pi/2..pi/2; at that bound m2.y, m2.z, m0.x and
		/// m1.x are zero, so X and Z both come out 0. Example: fromAngleZ(pi/2) has m0.x = 0, m1.x
		/// = 1 and m2 = (0,0,1), which gives (0, 0, pi/2).
		/// </summary>
		public Float3 getAngles()
		{
			return new Float3( (float)Math.Atan2( m2.y, m2.z ),
							  (float)Math.Atan2( -m2.x, Math.Sqrt( m2.y * m2.y + m2.z * m2.z ) ),
							  (float)Math.Atan2( m1.x, m0.x ) );
		}

		public Float3x3 transposed()
		{
			return new Float3x3( m0.x, m1.x, m2.x, m0.y, m1.y, m2.y, m0.z, m1.z, m2.z );
		}
		public Float3 m0, m1, m2;
	};
}
