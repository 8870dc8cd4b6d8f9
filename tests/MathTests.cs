/*
 * Checks Float3x3 and Float4x3 against vectors worked by hand: the order in which fromAngles
 * composes its axis turns, angle round trips, transpose and inverse, and how a Float4x3 applies
 * its rotation and translation to a point. Column indexes outside the matrix throw.
 */
using System;
using Engine;
using Xunit;

public class MathTests
{
	const float Pi = (float)Math.PI;

	static void Near( Float3 expected, Float3 actual )
	{
		// The dot product of the difference with itself is the squared distance, so results must
		// agree within 1e-4.
		Assert.True( ( expected - actual ) * ( expected - actual ) < 1e-8f, $"expected {expected}, got {actual}" );
	}

	[Fact]
	public void RotationsComposeInXYZOrder()
	{
		// X turns Y onto Z, then Z turns nothing of it, Y turns Z onto X.
		Float3x3 m = Float3x3.fromAngles( Pi / 2, Pi / 2, 0 );
		Near( new Float3( 1, 0, 0 ), m * new Float3( 0, 1, 0 ) );
		// These single-axis checks fix each turn's direction, so the composed result above can
		// only come from applying X before Y.
		Near( new Float3( 0, 0, 1 ), Float3x3.fromAngleX( Pi / 2 ) * new Float3( 0, 1, 0 ) );
		Near( new Float3( 0, 1, 0 ), Float3x3.fromAngleZ( Pi / 2 ) * new Float3( 1, 0, 0 ) );
	}

	[Fact]
	public void AnglesRoundTrip()
	{
		Float3 angles = new Float3( 0.3f, -0.4f, 1.1f );
		Near( angles, Float3x3.fromAngles( angles.x, angles.y, angles.z ).getAngles() );
	}

	[Fact]
	public void TransposeUndoesARotation()
	{
		Float3x3 m = Float3x3.fromAngles( 0.5f, 0.2f, -0.7f );
		Float3 v = new Float3( 1, 2, 3 );
		// A rotation's transpose is its inverse, so v comes back.
		Near( v, m.transposed() * ( m * v ) );
	}

	[Fact]
	public void MatrixMovesAPointAndComposesWithTranslation()
	{
		Float4x3 turn = new Float4x3( Float3x3.fromAngleZ( Pi / 2 ), new Float3( 10, 0, 0 ) );
		// Z turns (1, 0, 0) to (0, 1, 0), and the translation then adds 10 in x.
		Near( new Float3( 10, 1, 0 ), turn * new Float3( 1, 0, 0 ) );
		Near( new Float3( 10, 0, 5 ), turn.getRotation() * new Float3( 0, 0, 5 ) + turn.getTranslation() );

		Float4x3 shift = Float4x3.identity();
		shift.setTranslation( new Float3( 0, 0, 2 ) );
		// The right factor applies first: shift, then turn.
		Near( new Float3( 10, 1, 2 ), ( turn * shift ) * new Float3( 1, 0, 0 ) );
		// Column 3 is the product's translation, turn applied to (0, 0, 2) plus (10, 0, 0), giving
		// (10, 0, 2).
		Near( new Float3( 10, 1, 2 ), ( turn * shift ).getColumn( 3 ) + new Float3( 0, 1, 0 ) );
	}

	[Fact]
	public void InverseUndoesScaleRotationAndTranslation()
	{
		Float4x3 m = new Float4x3( Float3x3.fromAngles( 0.1f, 0.2f, 0.3f ) * 2.0f, new Float3( 4, -5, 6 ) );
		Float3 p = new Float3( 1, 2, 3 );
		Near( p, m.inverted() * ( m * p ) );
		Near( p, ( m * m.inverted() ) * p );
	}

	[Fact]
	public void BadColumnIndexThrows()
	{
		// Float4x3 has columns 0 to 3 and Float3x3 0 to 2.
		Assert.Throws<IndexOutOfRangeException>( () => Float4x3.identity().getColumn( 4 ) );
		Assert.Throws<IndexOutOfRangeException>( () => Float4x3.identity().setColumn( -1, new Float3() ) );
		Assert.Throws<IndexOutOfRangeException>( () => Float3x3.fromAngleX( 0 ).getColumn( 3 ) );
	}
}
