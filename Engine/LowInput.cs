/*
 * Exposes the engine's low-level input as static methods covering mouse, keys, pads, cameras,
 * microphones, GPS and the system keyboard. Each method forwards its arguments to one
 * LowInputPINVOKE entry point and hands back that result. Along the way it casts enum arguments to
 * int and, for a few return types, wraps a returned pointer in a managed object. Overloads with
 * fewer arguments call entry points of their own instead of filling in defaults here, so any
 * default values are chosen behind LowInputPINVOKE. The only state is MAX_PAD_ID, read once when
 * the type is initialized.
 */
using System;

namespace Engine {
public class LowInput {
  /// <summary>
  /// Each mouse query comes as a pair: the int overload calls the __SWIG_0 entry point and the
  /// parameterless one calls __SWIG_1. No value for i is substituted here, and i is passed on
  /// without any range check.
  /// </summary>
  public static float Mousex( int i ) { float ret = LowInputPINVOKE.Mousex__SWIG_0(i); return ret; }

public static float Mousex() { float ret = LowInputPINVOKE.Mousex__SWIG_1(); return ret; }

public static float Mousey( int i ) { float ret = LowInputPINVOKE.Mousey__SWIG_0(i); return ret; }

public static float Mousey() { float ret = LowInputPINVOKE.Mousey__SWIG_1(); return ret; }

public static float Mousez( int i ) { float ret = LowInputPINVOKE.Mousez__SWIG_0(i); return ret; }

public static float Mousez() { float ret = LowInputPINVOKE.Mousez__SWIG_1(); return ret; }

public static float Mousew( int i ) { float ret = LowInputPINVOKE.Mousew__SWIG_0(i); return ret; }

public static float Mousew() { float ret = LowInputPINVOKE.Mousew__SWIG_1(); return ret; }

/// <summary>
/// The button is cast to its int value, so EMouseButton's numbering must match what the entry point
/// expects; renumbering a member silently changes which button is queried.
/// </summary>
public static int Mouseb(EMouseButton button) { int ret = LowInputPINVOKE.Mouseb__SWIG_0((int)button); return ret; }

public static int Mouseb() { int ret = LowInputPINVOKE.Mouseb__SWIG_1(); return ret; }

/// <summary>
/// The doubled-letter queries follow the same pairing as Mousex through Mousew, each through its
/// own entry points, so their results are not computed from the single-letter ones on this side.
/// </summary>
public static float Mousexx( int i ) { float ret = LowInputPINVOKE.Mousexx__SWIG_0(i); return ret; }

public static float Mousexx() { float ret = LowInputPINVOKE.Mousexx__SWIG_1(); return ret; }

public static float Mouseyy( int i ) { float ret = LowInputPINVOKE.Mouseyy__SWIG_0(i); return ret; }

public static float Mouseyy() { float ret = LowInputPINVOKE.Mouseyy__SWIG_1(); return ret; }

public static float Mousezz( int i ) { float ret = LowInputPINVOKE.Mousezz__SWIG_0(i); return ret; }

public static float Mousezz() { float ret = LowInputPINVOKE.Mousezz__SWIG_1(); return ret; }

public static float Mouseww( int i ) { float ret = LowInputPINVOKE.Mouseww__SWIG_0(i); return ret; }

public static float Mouseww() { float ret = LowInputPINVOKE.Mouseww__SWIG_1(); return ret; }

/// <summary>
/// The _Old queries mirror the ones above through separate entry points; nothing here links an _Old
/// result to its current counterpart.
/// </summary>
public static float Mousex_Old( int i ) { float ret = LowInputPINVOKE.Mousex_Old__SWIG_0(i); return ret; }

public static float Mousex_Old() { float ret = LowInputPINVOKE.Mousex_Old__SWIG_1(); return ret; }

public static float Mousey_Old( int i ) { float ret = LowInputPINVOKE.Mousey_Old__SWIG_0(i); return ret; }

public static float Mousey_Old() { float ret = LowInputPINVOKE.Mousey_Old__SWIG_1(); return ret; }

public static float Mousez_Old( int i ) { float ret = LowInputPINVOKE.Mousez_Old__SWIG_0(i); return ret; }

public static float Mousez_Old() { float ret = LowInputPINVOKE.Mousez_Old__SWIG_1(); return ret; }

public static float Mousew_Old( int i ) { float ret = LowInputPINVOKE.Mousew_Old__SWIG_0(i); return ret; }

public static float Mousew_Old() { float ret = LowInputPINVOKE.Mousew_Old__SWIG_1(); return ret; }

/// <summary>
/// Unlike Mouseb, this takes a plain int rather than EMouseButton, so no enum cast happens and any
/// int reaches the entry point.
/// </summary>
public static int Mouseb_Old( int i ) { int ret = LowInputPINVOKE.Mouseb_Old__SWIG_0(i); return ret; }

public static int Mouseb_Old() { int ret = LowInputPINVOKE.Mouseb_Old__SWIG_1(); return ret; }

/// <summary>
/// Mouse(bool) and Mouse() call different entry points, so the parameterless form does not pass a
/// show value chosen here.
/// </summary>
public static void Mouse(bool show) { LowInputPINVOKE.Mouse__SWIG_0(show); }

public static void Mouse() { LowInputPINVOKE.Mouse__SWIG_1(); }

/// <summary>
/// For an EKey argument, C# overload resolution picks this method; a plain int goes to
/// KeyPressed(int), which calls a different entry point (__SWIG_1), so the two paths are kept
/// apart.
/// </summary>
public static bool KeyPressed(EKey key_map) { bool ret = LowInputPINVOKE.KeyPressed__SWIG_0((int)key_map); return ret; }

public static bool KeyPressed_Old(EKey key_map) { bool ret = LowInputPINVOKE.KeyPressed_Old__SWIG_0((int)key_map); return ret; }

public static bool KeyPressed(int key_map) { bool ret = LowInputPINVOKE.KeyPressed__SWIG_1(key_map); return ret; }

public static bool KeyPressed_Old(int key_map) { bool ret = LowInputPINVOKE.KeyPressed_Old__SWIG_1(key_map); return ret; }

/// <summary>
/// getch returns, and putch takes, a raw int with no conversion on this side.
/// </summary>
public static int getch() { int ret = LowInputPINVOKE.getch(); return ret; }

public static void putch(int key_uni) { LowInputPINVOKE.putch(key_uni); }

public static float Pad_Button(int pad, EPadButton id) { float ret = LowInputPINVOKE.Pad_Button(pad, (int)id); return ret; }

/// <summary>
/// The returned pointer is wrapped in SWIGTYPE_p_float2 with true as the second argument, which in
/// the SWIG wrapper convention makes the new wrapper own that memory. Pad_Cursor_Screen, by
/// contrast, passes false.
/// </summary>
public static SWIGTYPE_p_float2 Pad_Analog(int pad, EPadAnalogStick id) { SWIGTYPE_p_float2 ret = new SWIGTYPE_p_float2(LowInputPINVOKE.Pad_Analog__SWIG_0(pad, (int)id), true); return ret; }

public static SWIGTYPE_p_float2 Pad_Analog(int pad) { SWIGTYPE_p_float2 ret = new SWIGTYPE_p_float2(LowInputPINVOKE.Pad_Analog__SWIG_1(pad), true); return ret; }

/// <summary>
/// With no arguments, neither pad nor stick is chosen here; the __SWIG_2 entry point receives
/// nothing.
/// </summary>
public static SWIGTYPE_p_float2 Pad_Analog() { SWIGTYPE_p_float2 ret = new SWIGTYPE_p_float2(LowInputPINVOKE.Pad_Analog__SWIG_2(), true); return ret; }

/// <summary>
/// Float3 comes back straight from the entry point as a value, with no pointer wrapping, unlike
/// Pad_Analog.
/// </summary>
public static Float3 Pad_Accelerometer(int pad, EPadAccelerometer id) { Float3 ret = LowInputPINVOKE.Pad_Accelerometer__SWIG_0(pad, (int)id); return ret; }

public static Float3 Pad_Accelerometer(int pad) { Float3 ret = LowInputPINVOKE.Pad_Accelerometer__SWIG_1(pad); return ret; }

public static Float3 Pad_Accelerometer() { Float3 ret = LowInputPINVOKE.Pad_Accelerometer__SWIG_2(); return ret; }

public static Float4x3 Pad_Orientation(int pad, EPadOrientation id) { Float4x3 ret = LowInputPINVOKE.Pad_Orientation__SWIG_0(pad, (int)id); return ret; }

public static Float4x3 Pad_Orientation(int pad) { Float4x3 ret = LowInputPINVOKE.Pad_Orientation__SWIG_1(pad); return ret; }

public static Float4x3 Pad_Orientation() { Float4x3 ret = LowInputPINVOKE.Pad_Orientation__SWIG_2(); return ret; }

public static Float3 Pad_Gyro(int pad, EPadGyro id) { Float3 ret = LowInputPINVOKE.Pad_Gyro__SWIG_0(pad, (int)id); return ret; }

public static Float3 Pad_Gyro(int pad) { Float3 ret = LowInputPINVOKE.Pad_Gyro__SWIG_1(pad); return ret; }

public static Float3 Pad_Gyro() { Float3 ret = LowInputPINVOKE.Pad_Gyro__SWIG_2(); return ret; }

public static Float3 Pad_Cursor(int pad, EPadCursor id) { Float3 ret = LowInputPINVOKE.Pad_Cursor__SWIG_0(pad, (int)id); return ret; }

public static Float3 Pad_Cursor(int pad) { Float3 ret = LowInputPINVOKE.Pad_Cursor__SWIG_1(pad); return ret; }

/// <summary>
/// Returns a Screen wrapper around the pointer the entry point gives for this pad, or null when
/// that pointer is zero.
/// </summary>
public static Screen Pad_Cursor_Screen(int pad) {
    IntPtr cPtr = LowInputPINVOKE.Pad_Cursor_Screen(pad);
    // The false flag, in the SWIG wrapper convention, leaves the Screen memory unowned by this
    // wrapper, so it is not released when the wrapper is collected.
    Screen ret = (cPtr == IntPtr.Zero) ? null : new Screen(cPtr, false);
    return ret;
  }

public static float Pad_Status(int pad, EPadStatus id) { float ret = LowInputPINVOKE.Pad_Status(pad, (int)id); return ret; }

public static Float3 Pad_Status_f3(int pad, EPadStatus id) { Float3 ret = LowInputPINVOKE.Pad_Status_f3(pad, (int)id); return ret; }

public static float Pad_Button_Old(int pad, EPadButton id) { float ret = LowInputPINVOKE.Pad_Button_Old(pad, (int)id); return ret; }

public static SWIGTYPE_p_float2 Pad_Analog_Old(int pad, EPadAnalogStick id) { SWIGTYPE_p_float2 ret = new SWIGTYPE_p_float2(LowInputPINVOKE.Pad_Analog_Old__SWIG_0(pad, (int)id), true); return ret; }

public static SWIGTYPE_p_float2 Pad_Analog_Old(int pad) { SWIGTYPE_p_float2 ret = new SWIGTYPE_p_float2(LowInputPINVOKE.Pad_Analog_Old__SWIG_1(pad), true); return ret; }

public static Float3 Pad_Accelerometer_Old(int pad, EPadAccelerometer id) { Float3 ret = LowInputPINVOKE.Pad_Accelerometer_Old__SWIG_0(pad, (int)id); return ret; }

public static Float3 Pad_Accelerometer_Old(int pad) { Float3 ret = LowInputPINVOKE.Pad_Accelerometer_Old__SWIG_1(pad); return ret; }

public static Float4x3 Pad_Orientation_Old(int pad, EPadOrientation id) { Float4x3 ret = LowInputPINVOKE.Pad_Orientation_Old__SWIG_0(pad, (int)id); return ret; }

public static Float4x3 Pad_Orientation_Old(int pad) { Float4x3 ret = LowInputPINVOKE.Pad_Orientation_Old__SWIG_1(pad); return ret; }

public static Float3 Pad_Cursor_Old(int pad, EPadCursor id) { Float3 ret = LowInputPINVOKE.Pad_Cursor_Old__SWIG_0(pad, (int)id); return ret; }

public static Float3 Pad_Cursor_Old(int pad) { Float3 ret = LowInputPINVOKE.Pad_Cursor_Old__SWIG_1(pad); return ret; }

/// <summary>
/// The int result is cast to EPadType without validation; a C# enum cast accepts any int, so a
/// value that matches no named member still comes back as an EPadType.
/// </summary>
public static EPadType Pad_Connected(int pad) { EPadType ret = (EPadType)LowInputPINVOKE.Pad_Connected(pad); return ret; }

/// <summary>
/// The overloads drop timeout, then power, each calling its own entry point rather than supplying
/// those values here.
/// </summary>
public static void Pad_Set_Vibration(int pad, int engine_id, float power, float timeout) { LowInputPINVOKE.Pad_Set_Vibration__SWIG_0(pad, engine_id, power, timeout); }

public static void Pad_Set_Vibration(int pad, int engine_id, float power) { LowInputPINVOKE.Pad_Set_Vibration__SWIG_1(pad, engine_id, power); }

public static void Pad_Set_Vibration(int pad, int engine_id) { LowInputPINVOKE.Pad_Set_Vibration__SWIG_2(pad, engine_id); }

/// <summary>
/// The parameter named Pad is the pad index; the two overloads differ only in whether a flag is
/// sent.
/// </summary>
public static void Pad_Command(int Pad, EPadCommand cmd) { LowInputPINVOKE.Pad_Command__SWIG_0(Pad, (int)cmd); }

public static void Pad_Command(int Pad, EPadCommand cmd, bool flag) { LowInputPINVOKE.Pad_Command__SWIG_1(Pad, (int)cmd, flag); }

public static bool Camera_Connected(ECamera cam) { bool ret = LowInputPINVOKE.Camera_Connected((int)cam); return ret; }

/// <summary>
/// After the call, a pending exception recorded during it is retrieved and thrown instead of
/// returning ret, so callers must handle an exception as well as a false result.
/// </summary>
public static bool Camera_Set(ECamera cam, SWIGTYPE_p_ETexFormat format, int dx, int dy, bool enable) { bool ret = LowInputPINVOKE.Camera_Set__SWIG_0((int)cam, SWIGTYPE_p_ETexFormat.getCPtr(format), dx, dy, enable); if (LowInputPINVOKE.SWIGPendingException.Pending) throw LowInputPINVOKE.SWIGPendingException.Retrieve(); return ret; }

public static bool Camera_Set(ECamera cam, SWIGTYPE_p_ETexFormat format, int dx, int dy) { bool ret = LowInputPINVOKE.Camera_Set__SWIG_1((int)cam, SWIGTYPE_p_ETexFormat.getCPtr(format), dx, dy); if (LowInputPINVOKE.SWIGPendingException.Pending) throw LowInputPINVOKE.SWIGPendingException.Retrieve(); return ret; }

/// <summary>
/// The image wrapper is reduced to its raw pointer with getCPtr before the call, and the same
/// pending-exception check follows.
/// </summary>
public static bool Camera_Capture(ECamera cam, SWIGTYPE_p_Image image) { bool ret = LowInputPINVOKE.Camera_Capture((int)cam, SWIGTYPE_p_Image.getCPtr(image)); if (LowInputPINVOKE.SWIGPendingException.Pending) throw LowInputPINVOKE.SWIGPendingException.Retrieve(); return ret; }

public static bool Mic_connected(EMic mic) { bool ret = LowInputPINVOKE.Mic_connected__SWIG_0((int)mic); return ret; }

public static bool Mic_connected() { bool ret = LowInputPINVOKE.Mic_connected__SWIG_1(); return ret; }

/// <summary>
/// Each shorter overload drops the last parameter and calls a separate entry point, down to
/// Mic_start_recording() with no microphone named.
/// </summary>
public static bool Mic_start_recording(EMic mic, int sample_rate, int min_buffer_samples, int channels_number) { bool ret = LowInputPINVOKE.Mic_start_recording__SWIG_0((int)mic, sample_rate, min_buffer_samples, channels_number); return ret; }

public static bool Mic_start_recording(EMic mic, int sample_rate, int min_buffer_samples) { bool ret = LowInputPINVOKE.Mic_start_recording__SWIG_1((int)mic, sample_rate, min_buffer_samples); return ret; }

public static bool Mic_start_recording(EMic mic, int sample_rate) { bool ret = LowInputPINVOKE.Mic_start_recording__SWIG_2((int)mic, sample_rate); return ret; }

public static bool Mic_start_recording(EMic mic) { bool ret = LowInputPINVOKE.Mic_start_recording__SWIG_3((int)mic); return ret; }

public static bool Mic_start_recording() { bool ret = LowInputPINVOKE.Mic_start_recording__SWIG_4(); return ret; }

public static bool Mic_stop_recording(EMic mic) { bool ret = LowInputPINVOKE.Mic_stop_recording__SWIG_0((int)mic); return ret; }

public static bool Mic_stop_recording() { bool ret = LowInputPINVOKE.Mic_stop_recording__SWIG_1(); return ret; }

public static int Mic_samples_recorded(EMic mic) { int ret = LowInputPINVOKE.Mic_samples_recorded((int)mic); return ret; }

/// <summary>
/// The short buffer wrapper and the samples count are passed through unchanged; this side does not
/// compare samples against Mic_samples_recorded or the buffer's size.
/// </summary>
public static int Mic_get_samples(EMic mic, SWIGTYPE_p_short bytes, int samples) { int ret = LowInputPINVOKE.Mic_get_samples((int)mic, SWIGTYPE_p_short.getCPtr(bytes), samples); return ret; }

public static bool GPS_start() { bool ret = LowInputPINVOKE.GPS_start(); return ret; }

public static bool GPS_stop() { bool ret = LowInputPINVOKE.GPS_stop(); return ret; }

public static int GPS_connected() { int ret = LowInputPINVOKE.GPS_connected(); return ret; }

/// <summary>
/// The method returns nothing, so any position data can only come back through the four float
/// pointers. Each pointer is passed as its raw value, and a pending exception is rethrown after the
/// call.
/// </summary>
public static void GPS_get_position(SWIGTYPE_p_float latitude_deg, SWIGTYPE_p_float longitude_deg, SWIGTYPE_p_float height_m, SWIGTYPE_p_float precision_m) { LowInputPINVOKE.GPS_get_position(SWIGTYPE_p_float.getCPtr(latitude_deg), SWIGTYPE_p_float.getCPtr(longitude_deg), SWIGTYPE_p_float.getCPtr(height_m), SWIGTYPE_p_float.getCPtr(precision_m)); if (LowInputPINVOKE.SWIGPendingException.Pending) throw LowInputPINVOKE.SWIGPendingException.Retrieve(); }

/// <summary>
/// The overloads drop r_type, then k_type, then maxTextLength, each through its own entry point.
/// </summary>
public static void System_keyboard_open(uint maxTextLength, ESystem_KeyboardType k_type, ESystem_ReturnKeyType r_type) { LowInputPINVOKE.System_keyboard_open__SWIG_0(maxTextLength, (int)k_type, (int)r_type); }

public static void System_keyboard_open(uint maxTextLength, ESystem_KeyboardType k_type) { LowInputPINVOKE.System_keyboard_open__SWIG_1(maxTextLength, (int)k_type); }

public static void System_keyboard_open(uint maxTextLength) { LowInputPINVOKE.System_keyboard_open__SWIG_2(maxTextLength); }

public static void System_keyboard_open() { LowInputPINVOKE.System_keyboard_open__SWIG_3(); }

public static void System_keyboard_close() { LowInputPINVOKE.System_keyboard_close(); }

public static void System_keyboard_set_available_keys(SWIGTYPE_p_wchar_t keys) { LowInputPINVOKE.System_keyboard_set_available_keys(SWIGTYPE_p_wchar_t.getCPtr(keys)); }

public static bool System_keyboard_is_animating() { bool ret = LowInputPINVOKE.System_keyboard_is_animating(); return ret; }

public static bool System_keyboard_is_open() { bool ret = LowInputPINVOKE.System_keyboard_is_open(); return ret; }

/// <summary>
/// The returned wstring pointer is wrapped with true, giving this wrapper ownership of it under the
/// SWIG convention.
/// </summary>
public static SWIGTYPE_p_std__wstring System_keyboard_get_input_string() { SWIGTYPE_p_std__wstring ret = new SWIGTYPE_p_std__wstring(LowInputPINVOKE.System_keyboard_get_input_string(), true); return ret; }

public static void System_keyboard_set_input_string(SWIGTYPE_p_std__wstring text) { LowInputPINVOKE.System_keyboard_set_input_string(SWIGTYPE_p_std__wstring.getCPtr(text)); if (LowInputPINVOKE.SWIGPendingException.Pending) throw LowInputPINVOKE.SWIGPendingException.Retrieve(); }

/// <summary>
/// This is read once, during type initialization, and is not refreshed later. If the getter throws,
/// the type fails to initialize, and every LowInput member then throws TypeInitializationException.
/// </summary>
public static readonly int MAX_PAD_ID = LowInputPINVOKE.MAX_PAD_ID_get(); }

}
