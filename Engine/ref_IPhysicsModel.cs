/*
 * Wraps a native reference to a physics model, which Scene.cast_shape and test_collisions take as
 * mdl. It can be created empty or from a SWIGTYPE_p_IPhysicsModel pointer. It owns the native
 * reference it creates and deletes it in Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;
namespace Engine {
public class ref_IPhysicsModel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ref_IPhysicsModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ref_IPhysicsModel() : this(LivePINVOKE.new_ref_IPhysicsModel__SWIG_0(), true) {
  }

  /// <summary>
  /// A null arg0 is passed to native code as a null pointer.
  /// </summary>
  public ref_IPhysicsModel(SWIGTYPE_p_IPhysicsModel arg0) : this(LivePINVOKE.new_ref_IPhysicsModel__SWIG_1(SWIGTYPE_p_IPhysicsModel.getCPtr(arg0)), true) {
  }

  internal static HandleRef getCPtr(ref_IPhysicsModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ref_IPhysicsModel() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LivePINVOKE.delete_ref_IPhysicsModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}
}
