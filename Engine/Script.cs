/*
 * Wraps a native pointer like the other handle classes, and a protected constructor lets
 * subclasses start with no native object at all.
 */
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class Script : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Script(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A zero handle and the default false ownership make Dispose skip straight to suppressing
  /// finalization.
  /// </summary>
  protected Script() {
    swigCPtr = new HandleRef(this, IntPtr.Zero);
  }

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

}

}
