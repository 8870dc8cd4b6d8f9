/*
 * Wraps a native voice pointer and forwards volume, pause, stop, offset and length queries to
 * CommonPINVOKE calls on that pointer.
 */
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class Voice : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a CommonPINVOKE call that receives the pointer is
  /// running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Dispose reads this flag to choose between throwing and simply dropping the handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal Voice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Voice becomes a zero handle, so null can be passed through to native calls.
  /// </summary>
  internal static HandleRef getCPtr(Voice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If the wrapper owns the native object, the first call clears swigCMemOwn and throws before the
  /// handle is zeroed or finalization is suppressed, and a second call then only zeroes the handle;
  /// the lock stops concurrent calls from racing on both fields.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void set_volume(float vol) {
    CommonPINVOKE.Voice_set_volume(swigCPtr, vol);
  }

  public void pause(bool pause) {
    CommonPINVOKE.Voice_pause(swigCPtr, pause);
  }

  public void stop() {
    CommonPINVOKE.Voice_stop(swigCPtr);
  }

  public float get_offset() {
    float ret = CommonPINVOKE.Voice_get_offset(swigCPtr);
    return ret;
  }

  public void set_offset(float seconds) {
    CommonPINVOKE.Voice_set_offset(swigCPtr, seconds);
  }

  public bool is_paused() {
    bool ret = CommonPINVOKE.Voice_is_paused(swigCPtr);
    return ret;
  }

  public float get_volume() {
    float ret = CommonPINVOKE.Voice_get_volume(swigCPtr);
    return ret;
  }

  public float get_length() {
    float ret = CommonPINVOKE.Voice_get_length(swigCPtr);
    return ret;
  }

  public enum AttenuationFunction {
    RANGE_LINEAR,
    RANGE_LOG,
    RANGE_LOG_LOG,
    NATURAL_INVERSE
  }

  public enum ChannelMapping {
    NONE,
    MONO_SURROUND,
    MONO_FLAT_ALL,
    STEREO_SURROUND_LLRR,
    STEREO_SURROUND_DIRECTIONAL,
    STEREO,
    STEREO_TO_4_0,
    FIVE_POINT_ONE,
    SEVEN_POINT_ONE
  }

}

}
