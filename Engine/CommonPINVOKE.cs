/*
 * Declares the native sound and voice functions of the Live library; callers pass each object as a
 * HandleRef, which keeps its managed owner alive until the native call returns.
 */
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native entries shared by the sound classes; each has the name of the C function it calls.
/// </summary>
class CommonPINVOKE {

  [DllImport("Live")]
  public static extern IntPtr new_Sound(string jarg1);

  [DllImport("Live")]
  public static extern void delete_Sound(HandleRef jarg1);

  /// <summary>
  /// Sound_play returns a bare pointer, while every Voice_ entry takes a HandleRef, so the result
  /// has to be wrapped before it can be passed to them.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr Sound_play(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void Voice_set_volume(HandleRef jarg1, float jarg2);

  [DllImport("Live")]
  public static extern void Voice_pause(HandleRef jarg1, bool jarg2);

  [DllImport("Live")]
  public static extern void Voice_stop(HandleRef jarg1);

  [DllImport("Live")]
  public static extern float Voice_get_offset(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void Voice_set_offset(HandleRef jarg1, float jarg2);

  [DllImport("Live")]
  public static extern bool Voice_is_paused(HandleRef jarg1);

  [DllImport("Live")]
  public static extern float Voice_get_volume(HandleRef jarg1);

  [DllImport("Live")]
  public static extern float Voice_get_length(HandleRef jarg1);

}

}
