/*
 * Wraps a native struct that describes a buffer by its data pointer, element count and owned flag.
 * Scene uses it to receive variable-length results. It copies length pointer-sized entries
 * starting at data and wraps each one.
 */
using System;
using System.Runtime.InteropServices;
namespace Engine {
public class _Wrap_Array : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal _Wrap_Array(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_void data {
    set {
      LivePINVOKE._Wrap_Array_data_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    } 
    get {
      // Returns null when data is zero. Otherwise it returns a wrapper without ownership of the
      // buffer.
      IntPtr cPtr = LivePINVOKE._Wrap_Array_data_get(swigCPtr);
      SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      return ret;
    } 
  }

  public int length {
    set {
      LivePINVOKE._Wrap_Array_length_set(swigCPtr, value);
    } 
    get {
      int ret = LivePINVOKE._Wrap_Array_length_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// owned is a field stored in the native struct. It is separate from swigCMemOwn, which only
  /// decides whether Dispose deletes the struct itself.
  /// </summary>
  public bool owned {
    set {
      LivePINVOKE._Wrap_Array_owned_set(swigCPtr, value);
    } 
    get {
      bool ret = LivePINVOKE._Wrap_Array_owned_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Builds the native struct from a data pointer, length and owned flag, and owns the struct.
  /// </summary>
  public _Wrap_Array(SWIGTYPE_p_void data, int length, bool owned) : this(LivePINVOKE.new__Wrap_Array__SWIG_0(SWIGTYPE_p_void.getCPtr(data), length, owned), true) {
  }

  /// <summary>
  /// Empty form that Scene passes to native queries to be filled.
  /// </summary>
  public _Wrap_Array() : this(LivePINVOKE.new__Wrap_Array__SWIG_1(), true) {
  }

  internal static HandleRef getCPtr(_Wrap_Array obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~_Wrap_Array() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before deleting so the struct is deleted at most once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LivePINVOKE.delete__Wrap_Array(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}
}
