namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A sound loaded from a file; play() starts one voice of it.
/// </summary>
public class Sound : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Sound(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Sound(string url) : this(CommonPINVOKE.new_Sound(url), true) {
  }

  internal static HandleRef getCPtr(Sound obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Sound() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonPINVOKE.delete_Sound(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The voice belongs to the engine's mixer, so the wrapper does not own it.
  /// </summary>
  public Voice play() {
    IntPtr cPtr = CommonPINVOKE.Sound_play(swigCPtr);
    Voice ret = (cPtr == IntPtr.Zero) ? null : new Voice(cPtr, false);
    return ret;
  }

}

}
