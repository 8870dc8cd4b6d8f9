/*
 * Controls a native animation runner by numbered slot: it starts, stops, pauses, seeks, moves and
 * blends animations, and binds or unbinds scene nodes. The public set and set_intensity methods
 * supply default arguments and reorder them for the private set_internal and
 * set_intensity_internal. Those private methods turn managed callbacks into GCHandle pointers for
 * native code. Ownership, disposal and null handling follow the same pattern as the other
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;
namespace Engine {
public class SimpleAnimationRunner : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native runner. It is cleared before the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal SimpleAnimationRunner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SimpleAnimationRunner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SimpleAnimationRunner() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose between a caller thread and the finalizer thread.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LivePINVOKE.delete_SimpleAnimationRunner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Defaults are slot 0, no looping, no blend time, speed and intensity of 1, no offset and no
  /// callbacks. set_internal takes slot before name and loop after intensity. For set("walk", 2,
  /// true), the native call receives slot 2, then name "walk", and loop true near the end.
  /// </summary>
  public void set(string name, int slot = 0, bool loop = false, string start_from_node = "", float interpolate_time_s = 0.0f, float speed = 1.0f, float offset_s = 0.0f, float intensity = 1.0f, Delegate.TimeCallback end_callback = null, Delegate.TimeCallback interpolation_end_callback = null)
    { set_internal(slot, name, start_from_node, interpolate_time_s, speed, offset_s, intensity, loop, end_callback, interpolation_end_callback); }
  /// <summary>
  /// Forwards a new intensity for slot, with an optional blend time and callback. The callback is
  /// converted the same way as in set.
  /// </summary>
  public void set_intensity(int slot, float intensity, float interpolation_time_s = 0.0f, Delegate.TimeCallback interpolation_end_callback = null)
    { set_intensity_internal(slot, intensity, interpolation_time_s, interpolation_end_callback); }
  public void stop(int slot) {
    LivePINVOKE.SimpleAnimationRunner_stop(swigCPtr, slot);
  }

  public void pause(int slot, bool pause) {
    LivePINVOKE.SimpleAnimationRunner_pause__SWIG_0(swigCPtr, slot, pause);
  }

  public void pause(int slot) {
    // A separate native entry point that takes no pause flag.
    LivePINVOKE.SimpleAnimationRunner_pause__SWIG_1(swigCPtr, slot);
  }

  public void seek(int slot, float time_s) {
    LivePINVOKE.SimpleAnimationRunner_seek(swigCPtr, slot, time_s);
  }

  public void select(int slot, string node) {
    LivePINVOKE.SimpleAnimationRunner_select(swigCPtr, slot, node);
  }

  public void deselect(int slot, string node) {
    LivePINVOKE.SimpleAnimationRunner_deselect(swigCPtr, slot, node);
  }

  public void bind_node(Node n) {
    // Binds a node; the overload below also passes override_position to native code.
    LivePINVOKE.SimpleAnimationRunner_bind_node__SWIG_0(swigCPtr, Node.getCPtr(n));
  }

  public void bind_node(Node n, Float4x3 override_position) {
    LivePINVOKE.SimpleAnimationRunner_bind_node__SWIG_1(swigCPtr, Node.getCPtr(n), override_position);
  }

  public void unbind_node(Node n) {
    LivePINVOKE.SimpleAnimationRunner_unbind_node(swigCPtr, Node.getCPtr(n));
  }

  public void move_slot(int src, int dest) {
    // Both slot indices go to native code unchecked.
    LivePINVOKE.SimpleAnimationRunner_move_slot(swigCPtr, src, dest);
  }

  public float get_animation_length(string name) {
    float ret = LivePINVOKE.SimpleAnimationRunner_get_animation_length(swigCPtr, name);
    return ret;
  }

  /// <summary>
  /// Forwards to native code with only the runner handle.
  /// </summary>
  public void freeze_pose() {
    LivePINVOKE.SimpleAnimationRunner_freeze_pose(swigCPtr);
  }

  public void update_root(Float4x3 old_matrix, Float4x3 new_matrix) {
    LivePINVOKE.SimpleAnimationRunner_update_root(swigCPtr, old_matrix, new_matrix);
  }

  private void set_internal(int slot, string name, string start_from_node, float interpolate_time_s, float speed, float offset_s, float intensity, bool loop, Delegate.TimeCallback anim_cb, Delegate.TimeCallback interpolation_cb) {
    // A null callback is passed as zero. Otherwise it is wrapped in a Delegate with a GCHandle, so
    // the wrapper stays reachable while native code holds the pointer.
    LivePINVOKE.SimpleAnimationRunner_set_internal(swigCPtr, slot, name, start_from_node, interpolate_time_s, speed, offset_s, intensity, loop, (anim_cb != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(anim_cb)) : IntPtr.Zero, (interpolation_cb != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(interpolation_cb)) : IntPtr.Zero);
  }

  private void set_intensity_internal(int slot, float intensity, float interpolation_time_s, Delegate.TimeCallback interpolation_cb) {
    // Handles the interpolation callback the same way as set_internal.
    LivePINVOKE.SimpleAnimationRunner_set_intensity_internal(swigCPtr, slot, intensity, interpolation_time_s, (interpolation_cb != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(interpolation_cb)) : IntPtr.Zero);
  }
}
}
