/*
 * Two enums named T list joint kinds and body motion modes.
 */
namespace Engine.JointType {
	public enum T
	{
		Fixed,
		RegeneratingFixed,
		FloatingFixed,
		Slider,
		Ball,
		Hinge,
		Universal,
		Hinge2
	}
}

namespace Engine.MotionMode {
	public enum T
	{
		Static,
		Dynamic,
		Kinematic
	}
}
