/*
 * A 3x4 affine transform: each row's x, y and z hold a 3x3 linear part, and its w holds one
 * translation component, as if a fixed bottom row (0, 0, 0, 1) completed a 4x4 matrix. Points are
 * transformed with w = 1, and products pad b's columns to keep that bottom row. inverted relies on
 * the same layout. The rotation constructors and fromAngles reuse Float3x3, while getRotation and
 * getTranslation split the parts back out.
 */
using System;

namespace Engine
{
	///////////////////////////////////////////////////////////////////////////////

	public struct Float4x3
	{


		public Float4x3( float m00, float m01, float m02, float m03,
					 float m10, float m11, float m12, float m13,
					 float m20, float m21, float m22, float m23 )
		{
			m0 = new Float4( m00, m01, m02, m03 );
			m1 = new Float4( m10, m11, m12, m13 );
			m2 = new Float4( m20, m21, m22, m23 );
		}

		public Float4x3( Float4 m0_, Float4 m1_, Float4 m2_ )
		{
			m0 = m0_;
			m1 = m1_;
			m2 = m2_;
		}

		/// <summary>
		/// Rotation rows go into x, y and z, and each translation component goes into w of the
		/// matching row.
		/// </summary>
		public Float4x3( Float3x3 rotation, Float3 translation )
		{
			m0 = new Float4( rotation.m0.x, rotation.m0.y, rotation.m0.z, translation.x );
			m1 = new Float4( rotation.m1.x, rotation.m1.y, rotation.m1.z, translation.y );
			m2 = new Float4( rotation.m2.x, rotation.m2.y, rotation.m2.z, translation.z );
		}

		public Float4x3( Float3x3 rotation )
		{
			m0 = new Float4( rotation.m0.x, rotation.m0.y, rotation.m0.z, 0.0f );
			m1 = new Float4( rotation.m1.x, rotation.m1.y, rotation.m1.z, 0.0f );
			m2 = new Float4( rotation.m2.x, rotation.m2.y, rotation.m2.z, 0.0f );
		}


		public void set( float m00, float m01, float m02, float m03,
						 float m10, float m11, float m12, float m13,
						 float m20, float m21, float m22, float m23 )
		{
			m0.set( m00, m01, m02, m03 );
			m1.set( m10, m11, m12, m13 );
			m2.set( m20, m21, m22, m23 );
		}

		public void set( Float4 m0_, Float4 m1_, Float4 m2_ )
		{
			m0 = m0_;
			m1 = m1_;
			m2 = m2_;
		}

		public static Float4x3 identity()
		{
			return new Float4x3( 1.0f, 0.0f, 0.0f, 0.0f,
								 0.0f, 1.0f, 0.0f, 0.0f,
								 0.0f, 0.0f, 1.0f, 0.0f );
		}

		public override string ToString()
		{
			return string.Format( "{0}\n{1}\n{2}\n", m0, m1, m2 );
		}

		/// <summary>
		/// The translation is the w column, the same vector getColumn(3) returns.
		/// </summary>
		public Float3 getTranslation()
		{
			return new Float3( m0.w, m1.w, m2.w );
		}

		public void setTranslation( Float3 v )
		{
			m0.w = v.x;		
			m1.w = v.y;	
			m2.w = v.z;	
		}


		/// <summary>
		/// Index 3 reads the translation; anything outside 0 to 3 throws.
		/// </summary>
		public Float3 getColumn( int idx )
		{
			switch( idx )
			{
				case 0:	return new Float3( m0.x, m1.x, m2.x );
				case 1:	return new Float3( m0.y, m1.y, m2.y );
				case 2:	return new Float3( m0.z, m1.z, m2.z );
				case 3:	return new Float3( m0.w, m1.w, m2.w );
				default: throw new IndexOutOfRangeException( "Invalid Float4x3 index." );
			}
		}

		public void setColumn( int idx, Float3 v )
		{
			switch( idx )
			{
				case 0:
					m0.x = v.x;
					m1.x = v.y;
					m2.x = v.z;
					break;
				case 1:
					m0.y = v.x;
					m1.y = v.y;
					m2.y = v.z;
					break;
				case 2:
					m0.z = v.x;
					m1.z = v.y;
					m2.z = v.z;
					break;
				case 3:
					m0.w = v.x;
					m1.w = v.y;
					m2.w = v.z;
					break;
				default: throw new IndexOutOfRangeException( "Invalid Float4x3 index." );
			}
		}

		//////

		public static Float4x3 operator +( Float4x3 a, Float4x3 b )
		{
			return new Float4x3( a.m0 + b.m0, a.m1 + b.m1, a.m2 + b.m2 );
		}

		public static Float4x3 operator -( Float4x3 a, Float4x3 b )
		{
			return new Float4x3( a.m0 - b.m0, a.m1 - b.m1, a.m2 - b.m2 );
		}

		/// <summary>
		/// Like + and -, this works row by row, so the translation column is scaled too.
		/// </summary>
		public static Float4x3 operator *( Float4x3 a, float s )
		{
			return new Float4x3( a.m0 * s, a.m1 * s, a.m2 * s );
		}

		/// <summary>
		/// v is extended with w = 1 so that each row's w adds the translation, which makes this a
		/// point transform rather than a direction transform.
		/// </summary>
		public static Float3 operator *( Float4x3 m, Float3 v )
		{
			Float4 v4 = v.toFloat4( 1.0f );

			return new Float3( m.m0 * v4, m.m1 * v4, m.m2 * v4 );
		}


		/// <summary>
		/// b's columns get 0 in w for the linear part and 1 for the translation column, standing in
		/// for the implicit bottom row, so a's translation is added to a applied to b's
		/// translation. Example: pure translations (1,0,0) and (0,2,0) compose to (1,2,0).
		/// </summary>
		public static Float4x3 operator *( Float4x3 a, Float4x3 b )
		{
			Float4 c0 = new Float4( b.m0.x, b.m1.x, b.m2.x, 0.0f );
			Float4 c1 = new Float4( b.m0.y, b.m1.y, b.m2.y, 0.0f );
			Float4 c2 = new Float4( b.m0.z, b.m1.z, b.m2.z, 0.0f );
			Float4 c3 = new Float4( b.m0.w, b.m1.w, b.m2.w, 1.0f );

			return new Float4x3( a.m0 * c0, a.m0 * c1, a.m0 * c2, a.m0 * c3,
								 a.m1 * c0, a.m1 * c1, a.m1 * c2, a.m1 * c3,
								 a.m2 * c0, a.m2 * c1, a.m2 * c2, a.m2 * c3 );
		}

		/// <summary>
		/// This builds the adjugate of the 3x3 part in x, y and z, and in w the terms that become
		/// the negated, inverse-transformed translation once scaled by 1/det. Example: identity
		/// with translation (1, 2, 3) gives adj.m0.w = -1 and det = 1, so the result translates by
		/// (-1, -2, -3).
		/// </summary>
		public Float4x3 inverted()
		{
			Float4x3 adj = new Float4x3();
			{

				adj.m0.x = m1.y * m2.z - m2.y * m1.z;
				adj.m1.x = -m1.x * m2.z + m2.x * m1.z;
				adj.m2.x = m1.x * m2.y - m2.x * m1.y;

				adj.m0.y = -m0.y * m2.z + m2.y * m0.z;
				adj.m1.y = m0.x * m2.z - m2.x * m0.z;
				adj.m2.y = -m0.x * m2.y + m2.x * m0.y;

				adj.m0.z = m0.y * m1.z - m1.y * m0.z;
				adj.m1.z = -m0.x * m1.z + m1.x * m0.z;
				adj.m2.z = m0.x * m1.y - m1.x * m0.y;

				adj.m0.w = -m0.y * m1.z * m2.w + m0.y * m1.w * m2.z + m1.y * m0.z * m2.w - m1.y * m0.w * m2.z - m2.y * m0.z * m1.w + m2.y * m0.w * m1.z;
				adj.m1.w = m0.x * m1.z * m2.w - m0.x * m1.w * m2.z - m1.x * m0.z * m2.w + m1.x * m0.w * m2.z + m2.x * m0.z * m1.w - m2.x * m0.w * m1.z;
				adj.m2.w = -m0.x * m1.y * m2.w + m0.x * m1.w * m2.y + m1.x * m0.y * m2.w - m1.x * m0.w * m2.y - m2.x * m0.y * m1.w + m2.x * m0.w * m1.y;
			}
			// The determinant expands along row m0 using the cofactors already stored in adj's x
			// column. A zero determinant makes 1/det infinite, so entries become infinite or NaN
			// instead of throwing.
			float det = m0.x * adj.m0.x + m0.y * adj.m1.x + m0.z * adj.m2.x;
			det = 1.0f / det;
			return adj * det;
		}


		public static Float4x3 fromAngles( float alpha_x, float alpha_y, float alpha_z )
		{
			return new Float4x3( Float3x3.fromAngles( alpha_x, alpha_y, alpha_z ) );
		}

		public Float3x3 getRotation()
		{
			return new Float3x3( m0.toFloat3(), m1.toFloat3(), m2.toFloat3() );
		}

		public Float4 m0, m1, m2;
	};
}
