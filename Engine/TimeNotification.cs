/*
 * Holds a native pointer as a HandleRef plus a flag saying whether this wrapper owns the native
 * object, and Dispose detaches the pointer only when it does not.
 */
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class TimeNotification : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeNotification(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeNotification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before throwing means a second Dispose no longer throws and instead
          // zeroes the handle.
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
