/*
 * Binds the input functions of the Live library: mouse, keys, pads, camera, microphone, GPS and
 * the system keyboard. It has no error slot of its own. Its nested SWIGPendingException adds
 * nothing to the LivePINVOKE class it extends, so Pending, Set and Retrieve reach the same
 * per-thread field, and an error raised through either class is read the same way. Most readings
 * come back as plain floats or ints, or as by-value vector structs, rather than as pointers.
 */
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native entries of the input library; each has the name of the C function it calls.
/// </summary>
class LowInputPINVOKE {

  /// <summary>
  /// Shares the pending slot of LivePINVOKE: both libraries raise on the calling thread.
  /// </summary>
  public class SWIGPendingException : LivePINVOKE.SWIGPendingException {
  }

  /// <summary>
  /// Registers with the same Live library as LivePINVOKE, under its own entry name, so each class
  /// hands over the callback separately.
  /// </summary>
  [DllImport("Live")]
  static extern void SWIGRegisterArgumentNullCallback_LowInput(LivePINVOKE.ExceptionArgumentDelegate argumentNullDelegate);

  /// <summary>
  /// Reading LivePINVOKE.argumentNullDelegate first runs that class's static constructor, so the
  /// callback is registered for both entry names, and the shared delegate, held by LivePINVOKE's
  /// static field, stays reachable.
  /// </summary>
  static LowInputPINVOKE() {
    SWIGRegisterArgumentNullCallback_LowInput(LivePINVOKE.argumentNullDelegate);
  }

  /// <summary>
  /// Each mouse reading has two forms: __SWIG_0 takes an int argument and __SWIG_1 takes none.
  /// </summary>
  [DllImport("Live")]
  public static extern float Mousex__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousex__SWIG_1();

  [DllImport("Live")]
  public static extern float Mousey__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousey__SWIG_1();

  [DllImport("Live")]
  public static extern float Mousez__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousez__SWIG_1();

  [DllImport("Live")]
  public static extern float Mousew__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousew__SWIG_1();

  [DllImport("Live")]
  public static extern int Mouseb__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern int Mouseb__SWIG_1();

  [DllImport("Live")]
  public static extern float Mousexx__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousexx__SWIG_1();

  [DllImport("Live")]
  public static extern float Mouseyy__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mouseyy__SWIG_1();

  [DllImport("Live")]
  public static extern float Mousezz__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousezz__SWIG_1();

  [DllImport("Live")]
  public static extern float Mouseww__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mouseww__SWIG_1();

  /// <summary>
  /// The _Old entries mirror the current ones, with the same two forms and return types.
  /// </summary>
  [DllImport("Live")]
  public static extern float Mousex_Old__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousex_Old__SWIG_1();

  [DllImport("Live")]
  public static extern float Mousey_Old__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousey_Old__SWIG_1();

  [DllImport("Live")]
  public static extern float Mousez_Old__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousez_Old__SWIG_1();

  [DllImport("Live")]
  public static extern float Mousew_Old__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern float Mousew_Old__SWIG_1();

  [DllImport("Live")]
  public static extern int Mouseb_Old__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern int Mouseb_Old__SWIG_1();

  /// <summary>
  /// Mouse__SWIG_1 is Mouse__SWIG_0 without its bool argument.
  /// </summary>
  [DllImport("Live")]
  public static extern void Mouse__SWIG_0(bool jarg1);

  [DllImport("Live")]
  public static extern void Mouse__SWIG_1();

  /// <summary>
  /// KeyPressed__SWIG_0 and __SWIG_1 take the same single int, as do the two _Old entries, so only
  /// the suffix chooses the native function.
  /// </summary>
  [DllImport("Live")]
  public static extern bool KeyPressed__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern bool KeyPressed_Old__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern bool KeyPressed__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern bool KeyPressed_Old__SWIG_1(int jarg1);

  /// <summary>
  /// getch and putch carry one character as an int, with no string marshaling involved.
  /// </summary>
  [DllImport("Live")]
  public static extern int getch();

  [DllImport("Live")]
  public static extern void putch(int jarg1);

  /// <summary>
  /// Pad entries take their ints positionally; where overloads exist, __SWIG_0 takes two ints,
  /// __SWIG_1 one and __SWIG_2 none.
  /// </summary>
  [DllImport("Live")]
  public static extern float Pad_Button(int jarg1, int jarg2);

  /// <summary>
  /// Unlike the other pad readings, Pad_Analog returns a bare pointer rather than a by-value
  /// struct, so the result has to be read through a wrapper.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr Pad_Analog__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern IntPtr Pad_Analog__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern IntPtr Pad_Analog__SWIG_2();

  [DllImport("Live")]
  public static extern Float3 Pad_Accelerometer__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern Float3 Pad_Accelerometer__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern Float3 Pad_Accelerometer__SWIG_2();

  [DllImport("Live")]
  public static extern Float4x3 Pad_Orientation__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern Float4x3 Pad_Orientation__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern Float4x3 Pad_Orientation__SWIG_2();

  [DllImport("Live")]
  public static extern Float3 Pad_Gyro__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern Float3 Pad_Gyro__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern Float3 Pad_Gyro__SWIG_2();

  [DllImport("Live")]
  public static extern Float3 Pad_Cursor__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern Float3 Pad_Cursor__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern IntPtr Pad_Cursor_Screen(int jarg1);

  [DllImport("Live")]
  public static extern float Pad_Status(int jarg1, int jarg2);

  /// <summary>
  /// Pad_Status returns one float, while Pad_Status_f3 returns a Float3 for the same two int
  /// arguments.
  /// </summary>
  [DllImport("Live")]
  public static extern Float3 Pad_Status_f3(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern float Pad_Button_Old(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern IntPtr Pad_Analog_Old__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern IntPtr Pad_Analog_Old__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern Float3 Pad_Accelerometer_Old__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern Float3 Pad_Accelerometer_Old__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern Float4x3 Pad_Orientation_Old__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern Float4x3 Pad_Orientation_Old__SWIG_1(int jarg1);

  [DllImport("Live")]
  public static extern Float3 Pad_Cursor_Old__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern Float3 Pad_Cursor_Old__SWIG_1(int jarg1);

  /// <summary>
  /// Pad_Connected reports through an int, not a bool, so no four-byte BOOL conversion applies.
  /// </summary>
  [DllImport("Live")]
  public static extern int Pad_Connected(int jarg1);

  /// <summary>
  /// The vibration overloads drop the trailing floats one at a time: _0 takes two, _1 one, _2 none.
  /// </summary>
  [DllImport("Live")]
  public static extern void Pad_Set_Vibration__SWIG_0(int jarg1, int jarg2, float jarg3, float jarg4);

  [DllImport("Live")]
  public static extern void Pad_Set_Vibration__SWIG_1(int jarg1, int jarg2, float jarg3);

  [DllImport("Live")]
  public static extern void Pad_Set_Vibration__SWIG_2(int jarg1, int jarg2);

  /// <summary>
  /// Here _1 has the extra bool and _0 does not, the reverse of most pairs above.
  /// </summary>
  [DllImport("Live")]
  public static extern void Pad_Command__SWIG_0(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern void Pad_Command__SWIG_1(int jarg1, int jarg2, bool jarg3);

  [DllImport("Live")]
  public static extern bool Camera_Connected(int jarg1);

  /// <summary>
  /// Camera_Set and Camera_Capture take a HandleRef as their second argument, which keeps its owner
  /// alive only until the call returns.
  /// </summary>
  [DllImport("Live")]
  public static extern bool Camera_Set__SWIG_0(int jarg1, HandleRef jarg2, int jarg3, int jarg4, bool jarg5);

  [DllImport("Live")]
  public static extern bool Camera_Set__SWIG_1(int jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("Live")]
  public static extern bool Camera_Capture(int jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern bool Mic_connected__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern bool Mic_connected__SWIG_1();

  /// <summary>
  /// The five start_recording overloads drop one trailing int each, from four ints in _0 to none in
  /// _4.
  /// </summary>
  [DllImport("Live")]
  public static extern bool Mic_start_recording__SWIG_0(int jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("Live")]
  public static extern bool Mic_start_recording__SWIG_1(int jarg1, int jarg2, int jarg3);

  [DllImport("Live")]
  public static extern bool Mic_start_recording__SWIG_2(int jarg1, int jarg2);

  [DllImport("Live")]
  public static extern bool Mic_start_recording__SWIG_3(int jarg1);

  [DllImport("Live")]
  public static extern bool Mic_start_recording__SWIG_4();

  [DllImport("Live")]
  public static extern bool Mic_stop_recording__SWIG_0(int jarg1);

  [DllImport("Live")]
  public static extern bool Mic_stop_recording__SWIG_1();

  [DllImport("Live")]
  public static extern int Mic_samples_recorded(int jarg1);

  /// <summary>
  /// Takes an int, a HandleRef and an int and returns an int; the HandleRef keeps its owner alive
  /// only during the call.
  /// </summary>
  [DllImport("Live")]
  public static extern int Mic_get_samples(int jarg1, HandleRef jarg2, int jarg3);

  [DllImport("Live")]
  public static extern bool GPS_start();

  [DllImport("Live")]
  public static extern bool GPS_stop();

  [DllImport("Live")]
  public static extern int GPS_connected();

  /// <summary>
  /// GPS_get_position returns nothing and takes four HandleRefs, so any result it produces can only
  /// come back through the objects they refer to.
  /// </summary>
  [DllImport("Live")]
  public static extern void GPS_get_position(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// The keyboard opener takes an unsigned int first, and its overloads drop trailing arguments
  /// down to none in _3.
  /// </summary>
  [DllImport("Live")]
  public static extern void System_keyboard_open__SWIG_0(uint jarg1, int jarg2, int jarg3);

  [DllImport("Live")]
  public static extern void System_keyboard_open__SWIG_1(uint jarg1, int jarg2);

  [DllImport("Live")]
  public static extern void System_keyboard_open__SWIG_2(uint jarg1);

  [DllImport("Live")]
  public static extern void System_keyboard_open__SWIG_3();

  [DllImport("Live")]
  public static extern void System_keyboard_close();

  [DllImport("Live")]
  public static extern void System_keyboard_set_available_keys(HandleRef jarg1);

  [DllImport("Live")]
  public static extern bool System_keyboard_is_animating();

  [DllImport("Live")]
  public static extern bool System_keyboard_is_open();

  /// <summary>
  /// The input string is read as a bare pointer but written through a HandleRef, so reading and
  /// writing use different forms.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr System_keyboard_get_input_string();

  [DllImport("Live")]
  public static extern void System_keyboard_set_input_string(HandleRef jarg1);

  /// <summary>
  /// MAX_PAD_ID is read through a getter call each time, not held as a managed constant.
  /// </summary>
  [DllImport("Live")]
  public static extern int MAX_PAD_ID_get();

}

}
