/*
 * Declares the integer codes the engine uses for input: cameras, keyboard and mouse keys,
 * microphones, gamepad buttons, sticks, accelerometers, cursors, gyros, orientation and status
 * channels, pad kinds and on-screen keyboard options. Many enums give several platform-specific
 * names to one value, and each platform's pad names reuse the values of generic members such as
 * Pad_Left through Pad_Aux6. Every __..._Last member is one past the highest generic member of its
 * enum, while the __..._First values follow no shared pattern.
 */
namespace Engine {
/// <summary>
/// Camera indices restart at 1 on each platform, so Camera_PC, Camera_Mac, Camera_DSia and
/// Camera_PS3_Eye all equal 1; a switch over ECamera can take only one case label per value, and
/// labels such as Camera_PC and Camera_Mac together are a duplicate-case compile error.
/// </summary>
public enum ECamera {
	Camera_Default_Video = 1,	
	Camera_DSia = 1,
	Camera_3DS_Front = 1,
	Camera_3DS_Left = 2,
	Camera_3DS_Right = 3,
	Camera_PC = 1,
	Camera_PC_2 = 2,
	Camera_PC_3 = 3,
	Camera_PC_4 = 4,
	Camera_Mac = 1,
	Camera_X360_Default = 1,
	Camera_Kinect = 2,
	Camera_Kinect_Depth = 3,
	Camera_X360_Eye = 4,
	Camera_PS3_Eye = 1
}

/// <summary>
/// Letter and digit keys take their character codes, so Key_A is 65 and Key_0 is 48; the mouse
/// buttons Key_LMB, Key_RMB and Key_MMB are 1, 2 and 4.
/// </summary>
public enum EKey {
	Key_A = 'A',
	Key_B = 'B',
	Key_L = 'L',
	Key_R = 'R',
	Key_X = 'X',
	Key_Y = 'Y',
	Key_Q = 'Q',
	Key_W = 'W',
	Key_E = 'E',
	Key_T = 'T',
	Key_U = 'U',
	Key_I = 'I',
	Key_O = 'O',
	Key_P = 'P',
	Key_S = 'S',
	Key_D = 'D',
	Key_F = 'F',
	Key_G = 'G',
	Key_H = 'H',
	Key_J = 'J',
	Key_K = 'K',
	Key_Z = 'Z',
	Key_C = 'C',
	Key_V = 'V',
	Key_N = 'N',
	Key_M = 'M',
	Key_1 = '1',
	Key_2 = '2',
	Key_3 = '3',
	Key_4 = '4',
	Key_5 = '5',
	Key_6 = '6',
	Key_7 = '7',
	Key_8 = '8',
	Key_9 = '9',
	Key_0 = '0',
	Key_LMB = 1,
	Key_RMB = 2,
	Key_MMB = 4,
	Key_BackSpace = 8,
	Key_Tab = 9,
	Key_Space = 32,
	Key_Alt = 12,
	Key_Enter = 13,
	Key_Escape = 27,
	Key_Menu = 28,
	Key_LShift = 160,
	Key_Shift = 16,
	Key_LCtrl = 162,
	Key_Ctrl = 17,
	/// <summary>
	/// Members after Key_Start count on from 128: Key_Select is 129, Key_Up 130, Key_Any_Right 141
	/// and Key_NumKeys 142, which is below Key_LShift (160) and Key_LCtrl (162).
	/// </summary>
	Key_Start = 128,
	Key_Select,
	Key_Up,
	Key_Down,
	Key_Left,
	Key_Right,
	Key_Up2,
	Key_Down2,
	Key_Left2,
	Key_Right2,
	Key_Any_Up,
	Key_Any_Down,
	Key_Any_Left,
	Key_Any_Right,
	Key_NumKeys
}

/// <summary>
/// Mic_Pad0 is 0, and the PS3 eye entries continue from Mic_Default, giving 101 to 104.
/// </summary>
public enum EMic {
	Mic_Pad0 = 0,
	Mic_Default = 100,
	Mic_PS3eye_1,
	Mic_PS3eye_2,
	Mic_PS3eye_3,
	Mic_PS3eye_4
}

/// <summary>
/// Numbered 0 to 2, unlike Key_LMB, Key_RMB and Key_MMB (1, 2, 4), so casting EMouseButton.Right
/// (1) to EKey yields Key_LMB.
/// </summary>
public enum EMouseButton
{
	Left = 0,
	Right = 1,
	Middle = 2
} // EMouseButton

/// <summary>
/// The generic slots are 0 and 1, and the platform names alias them: PadWiimote_Accelerometer and
/// PadPS3_Accelerometer both equal 0, and PadNunchuk_Accelerometer equals 1.
/// </summary>
public enum EPadAccelerometer {
	Pad_Accelerometer1 = 0,
	Pad_Accelerometer2 = 1,
	__Pad_Accelerometer_Last = 2,
	Pad_Accelerometer_Default = 0,
	PadPS3_Accelerometer = 0,
	PadWiimote_Accelerometer = 0,
	PadNunchuk_Accelerometer = 1,
	__Pad_Accelerometer_First = 2
}

/// <summary>
/// Every platform stick name aliases slot 0 or 1; __Pad_Analog_First is 28, while __Pad_Analog_Last
/// is 2.
/// </summary>
public enum EPadAnalogStick {
	Pad_LeftAnalog = 0,
	Pad_RightAnalog = 1,
	__Pad_Analog_Last = 2,
	PadUSB_LeftAnalog = 0,
	PadUSB_RightAnalog = 1,
	PadX360_LeftAnalog = 0,
	PadX360_RightAnalog = 1,
	PadPS3_LeftAnalog = 0,
	PadPS3_RightAnalog = 1,
	PadNav_Analog = 0,
	PadClassic_LeftAnalog = 0,
	PadClassic_RightAnalog = 1,
	PadGameCube_LeftAnalog = 0,
	PadGameCube_RightAnalog = 1,
	PadNunchuk_Analog = 0,
	PadBalanceBoard_Mass = 0,
	PadPSP_Analog = 0,
	PadPSP2_LeftAnalog = 0,
	PadPSP2_RightAnalog = 1,
	__Pad_Analog_First = 28
}

/// <summary>
/// Generic buttons count up from Pad_Left at 2 to Pad_Aux6 at 27, so __Pad_Button_Last (28) is one
/// past the last slot.
/// </summary>
public enum EPadButton {
	Pad_Left = 2,
	Pad_Right,
	Pad_Up,
	Pad_Down,
	Pad_Left2,
	Pad_Right2,
	Pad_Up2,
	Pad_Down2,
	Pad_Left3,
	Pad_Right3,
	Pad_Up3,
	Pad_Down3,
	Pad_Fn1,
	Pad_Fn2,
	Pad_LB,
	Pad_RB,
	Pad_LT,
	Pad_RT,
	Pad_LeftAnalogClick,
	Pad_RightAnalogClick,
	Pad_Aux1,
	Pad_Aux2,
	Pad_Aux3,
	Pad_Aux4,
	Pad_Aux5,
	Pad_Aux6,
	__Pad_Button_Last = 28,
	__Pad_Button_First = 1,
	PadUSB_Left = 2,
	PadUSB_Right,
	PadUSB_Up,
	PadUSB_Down,
	/// <summary>
	/// The USB numbered buttons are out of order: PadUSB_3 is 6, PadUSB_2 is 7, PadUSB_4 is 8 and
	/// PadUSB_1 is 9, and PadUSB_9 then restarts the count at 14.
	/// </summary>
	PadUSB_3,
	PadUSB_2,
	PadUSB_4,
	PadUSB_1,
	PadUSB_9 = 14,
	PadUSB_10,
	PadUSB_5,
	PadUSB_6,
	PadUSB_7,
	PadUSB_8, 
	PadUSB_LeftAnalogClick,
	PadUSB_RightAnalogClick,
	PadX360_Left = 2,
	PadX360_Right,
	PadX360_Up,
	PadX360_Down,
	/// <summary>
	/// Face buttons land on the Left2 to Down2 slots (6 to 9), so PadX360_A, PadPS3_Cross and
	/// Pad_Down2 are all 9.
	/// </summary>
	PadX360_X,
	PadX360_B,
	PadX360_Y,
	PadX360_A,
	PadX360_Back = 14,
	PadX360_Start,
	PadX360_LB,
	PadX360_RB,
	PadX360_LT,
	PadX360_RT,
	PadX360_LeftAnalogClick,
	PadX360_RightAnalogClick,
	PadPS3_Left = 2,
	PadPS3_Right,
	PadPS3_Up,
	PadPS3_Down,
	PadPS3_Square,
	PadPS3_Circle,
	PadPS3_Triangle,
	PadPS3_Cross,
	PadPS3_Select = 14,
	PadPS3_Start,
	PadPS3_L1,
	PadPS3_R1,
	PadPS3_L2,
	PadPS3_R2,
	PadPS3_LeftAnalogClick,
	PadPS3_RightAnalogClick,
	PadMove_Square = 6,
	PadMove_Circle = 7,
	PadMove_Triangle = 8,
	PadMove_Cross = 9,
	PadMove_Select = 14,
	PadMove_Start = 15,
	PadMove_Trigger = 18,
	PadMove_Move = 16,
	PadNav_Circle = 7,
	PadNav_Cross = 9,
	PadNav_Left = 2,
	PadNav_Right = 3,
	PadNav_Up = 4,
	PadNav_Down = 5,
	PadNav_L1 = 16,
	PadNav_L2 = 18,
	/// <summary>
	/// Wiimote directions use the Left3 to Down3 slots (10 to 13), and its buttons use the Aux
	/// slots, from PadWiimote_A at 22 to PadWiimote_2 at 27.
	/// </summary>
	PadWiimote_Left = 10,
	PadWiimote_Right = 11,
	PadWiimote_Up = 12, 
	PadWiimote_Down = 13,
	PadWiimote_A = 22,
	PadWiimote_B = 23,
	PadWiimote_Minus = 24,
	PadWiimote_Plus = 25,
	PadWiimote_1 = 26,
	PadWiimote_2 = 27,
	/// <summary>
	/// Nunchuk Z and C share 14 and 15 with Pad_Fn1, Pad_Fn2, PadUSB_9 and PadUSB_10, so the value
	/// alone does not tell them apart.
	/// </summary>
	PadNunchuk_Z = 14,
	PadNunchuk_C = 15,
	PadClassic_Left = 2,
	PadClassic_Right = 3,
	PadClassic_Up = 4,
	PadClassic_Down = 5,
	PadClassic_Y = 6,
	PadClassic_A = 7,
	PadClassic_X = 8,
	PadClassic_B = 9,
	PadClassic_Select = 14,
	PadClassic_Start = 15,
	/// <summary>
	/// Minus and Plus repeat the values of Select and Start, 14 and 15.
	/// </summary>
	PadClassic_Minus = 14,
	PadClassic_Plus = 15,
	PadClassic_ZL = 16,
	PadClassic_ZR = 17,
	PadClassic_LT = 18,
	PadClassic_RT = 19,
	PadGameCube_Left = 2,
	PadGameCube_Right = 3,
	PadGameCube_Up = 4,
	PadGameCube_Down = 5,
	PadGameCube_Y = 6,
	PadGameCube_A = 7,
	PadGameCube_X = 8,
	PadGameCube_B = 9,
	PadGameCube_Start = 15,
	PadGameCube_Z = 17,
	PadGameCube_LT = 18,
	PadGameCube_RT = 19,
	/// <summary>
	/// Balance board corners are not in d-pad order: BackRight is 2, FrontLeft 3, FrontRight 4 and
	/// BackLeft 5; Weight shares 18 with Pad_LT.
	/// </summary>
	PadBalanceBoard_FrontRight = 4,
	PadBalanceBoard_BackRight = 2,
	PadBalanceBoard_FrontLeft = 3,
	PadBalanceBoard_BackLeft = 5,
	PadBalanceBoard_Weight = 18,
	PadDS_Left = 2,
	PadDS_Right = 3,
	PadDS_Up = 4,
	PadDS_Down = 5,
	PadDS_Y = 6,
	PadDS_A = 7,
	PadDS_X = 8,
	PadDS_B = 9,
	PadDS_Select = 14,
	PadDS_Start = 15,
	PadDS_L = 16,
	PadDS_R = 17,
	PadPSP2_Left = 2,
	PadPSP2_Right = 3,
	PadPSP2_Up = 4,
	PadPSP2_Down = 5,
	PadPSP2_Square = 6,
	PadPSP2_Circle = 7,
	PadPSP2_Triangle = 8,
	PadPSP2_Cross = 9,
	PadPSP2_Select = 14,
	PadPSP2_Start = 15,
	PadPSP2_L = 16,
	PadPSP2_R = 17
}

/// <summary>
/// Commands have distinct explicit values 0 to 6, with no aliases.
/// </summary>
public enum EPadCommand {
	PadWiimote_Camera = 0,
	PadMove_LightBall = 1,
	PadMove_StartCalibration = 2,
	PadBalanceBoard_StartCalibration = 3,
	Pad_Gyroscope = 4,
	Pad_Touchscreen = 5,
	PadMove_LightBallColor = 6
}

/// <summary>
/// Only Pad_Finger0 and Pad_Finger31 are named, so other fingers come from casts such as
/// (EPadCursor)5; the pointer, angle and position cursors reuse 0 to 2, which makes finger 1 the
/// same value as Pad_AngleCursor.
/// </summary>
public enum EPadCursor {
	Pad_Finger0 = 0,
	Pad_PointerCursor = 0,
	Pad_AngleCursor = 1,
	Pad_PositionCursor = 2,
	Pad_Finger31 = 31,
	__Pad_Cursor_Last = 32,
	Pad_Cursor_Default = 0,
	PadWiimote_Cursor = 0,
	PadMove_PointerCursor = 0,
	PadMove_AngleCursor = 1,
	PadMove_PositionCursor = 2,
	PadDS_Cursor = 0,
	__Pad_Cursor_First = 1
}

/// <summary>
/// There is a single gyro at 0, and both bound members are 1.
/// </summary>
public enum EPadGyro {
	Pad_Gyro_Default = 0,
	__Pad_Gyro_Last = 1,
	__Pad_Gyro_First = 1
}

/// <summary>
/// There is one orientation at 0; __Pad_Orientation_Last is 1 and __Pad_Orientation_First is 2.
/// </summary>
public enum EPadOrientation {
	Pad_Orientation_Default = 0,
	__Pad_Orientation_Last = 1,
	__Pad_Orientation_First = 2
}

/// <summary>
/// Battery is 0 and Pad_Status0 to Pad_Status7 are 1 to 8; the PadMove names alias 1 to 4, and
/// PadLightGun_Tracking aliases Pad_Status4 (5).
/// </summary>
public enum EPadStatus {
	Pad_Battery = 0,
	Pad_Status0 = 1,
	Pad_Status1 = 2,
	Pad_Status2 = 3,
	Pad_Status3 = 4,
	Pad_Status4 = 5,
	Pad_Status5 = 6,
	Pad_Status6 = 7,
	Pad_Status7 = 8,
	__Pad_Status_Last = 9,
	PadWiimote_Battery = 0,
	PadBalanceBoard_Battery = 0,
	PadBalanceBoard_Status = 1,
	PadMove_TrackingPos = 1,
	PadMove_SphereVisible = 2,
	PadMove_Calibrated = 3,
	PadMove_Color = 4,
	PadLightGun_Tracking = 5,
	__Pad_Status_First = 32
}

/// <summary>
/// Pad_None is 0, so it is the default value of an EPadType field.
/// </summary>
public enum EPadType
{
	Pad_None = 0,
	Pad_Builtin = 1,
	Pad_USB = 2,
	Pad_X360 = 3,
	Pad_PS3 = 4,
	Pad_Move = 5,
	Pad_Nav = 6,
	Pad_Wiimote = 7,
	Pad_WiiNunchuk = 8,
	Pad_WiiClassic = 9,
	Pad_GameCube = 10,
	Pad_WiiBalanceBoard = 11,
	Pad_X360LightGun = 12
}

/// <summary>
/// Values run 0 to 8, one per on-screen keyboard layout, with no aliases.
/// </summary>
public enum ESystem_KeyboardType { 
	System_KeyboardTypeDefault = 0,
	System_KeyboardTypeASCIICapable = 1,
	System_KeyboardTypeNumbersAndPunctuation = 2,
	System_KeyboardTypeURL = 3,
	System_KeyboardTypeNumberPad = 4,
	System_KeyboardTypePhonePad = 5,
	System_KeyboardTypeNamePhonePad = 6,
	System_KeyboardTypeEmailAddress = 7,
	System_KeyboardTypeNoJapanese = 8
}

public enum ESystem_ReturnKeyType {
	System_ReturnKeyDefault = 0,
	System_ReturnKeyGo = 1,
	System_ReturnKeyGoogle = 2,
	System_ReturnKeyJoin = 3,
	System_ReturnKeyNext = 4,
	System_ReturnKeyRoute = 5,
	System_ReturnKeySearch = 6,
	System_ReturnKeySend = 7,
	System_ReturnKeyYahoo = 8,
	System_ReturnKeyDone = 9,
	System_ReturnKeyEmergencyCall = 10
}
} // namespace Engine
