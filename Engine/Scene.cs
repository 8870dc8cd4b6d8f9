/*
 * Wraps a native scene and forwards ray, shape and collision queries, node searches, notification
 * registration and node spawning to LivePINVOKE entry points. Each forwarding method passes
 * swigCPtr first, so any call after Dispose hands native code a zero handle. Single native objects
 * come back as wrappers without ownership. The hit lists from multi-hit queries are copied out of
 * a _Wrap_Array into TraceResult wrappers, and each of those owns its native record. Many calls
 * check LivePINVOKE.SWIGPendingException after the native call and rethrow an error that native
 * code recorded.
 */
using System;
using System.Runtime.InteropServices;
namespace Engine {
public class Scene : IDisposable {
  /// <summary>
  /// Native scene pointer. As a HandleRef it also keeps this wrapper from being collected while a
  /// native call that received it is still running. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native scene. It is cleared before the delete so the deletion
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose or the finalizer deletes
  /// it.
  /// </summary>
  internal Scene(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Node root_node {
    get {
      IntPtr cPtr = LivePINVOKE.Scene_root_node_get(swigCPtr);
      // A zero pointer becomes null. Otherwise the Node is built without ownership, so disposing
      // it leaves the native node alone.
      Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
      return ret;
    } 
  }

  internal static HandleRef getCPtr(Scene obj) {
    // A null scene yields a zero handle, so native code receives a null pointer and no
    // null-reference exception is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Scene() {
    // The finalizer runs the same Dispose, so an owned native scene is freed even if the caller
    // never disposes it.
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose between a caller thread and the finalizer thread.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deleting, so a repeated Dispose cannot delete twice.
          swigCMemOwn = false;
          LivePINVOKE.delete_Scene(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls skip straight to SuppressFinalize.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so a disposed wrapper is not finalized
      // again.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns every hit along the ray. Native code fills a _Wrap_Array whose data holds length
  /// pointers to hit records.
  /// </summary>
  public bool cast_ray(Float3 start, Float3 dir_normalized, float max_length, out TraceResult[] result) {
    // This owned, empty array is passed by pointer so native code can set its data and length.
    _Wrap_Array temp_result = new _Wrap_Array();
    try {
      bool ret = LivePINVOKE.Scene_cast_ray__SWIG_0(swigCPtr, start, dir_normalized, max_length, _Wrap_Array.getCPtr(temp_result));
      // Turns an error recorded by the native call into a managed exception.
      if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block fills the out array even when the pending error is rethrown, so result
      // is always assigned. For a length of 3, three pointers are copied and become three
      // TraceResult wrappers.
      IntPtr[] raw = new IntPtr[temp_result.length];
      // Marshal.Copy reads length pointer-sized entries into raw, starting at the native data
      // address.
      System.Runtime.InteropServices.Marshal.Copy(SWIGTYPE_p_void.getCPtr(temp_result.data).Handle, raw, 0, temp_result.length);
      // Each wrapper is created with ownership, so disposing or finalizing it deletes its native
      // hit record.
      result = System.Array.ConvertAll<IntPtr, TraceResult>(raw, (IntPtr ptr) => { return new TraceResult(ptr, true); });
    }
  }

  public Node[] find_nodes(Float3 pos, float range, string tag) {
    // Native code receives the position, range and tag and returns a pointer to a native array of
    // node pointers.
    IntPtr temp_result = LivePINVOKE.Scene_find_nodes(swigCPtr, pos, range, tag);
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    // The array wrapper owns its native _Wrap_Array, so that struct is deleted when the wrapper is
    // disposed or finalized.
    _Wrap_Array array = new _Wrap_Array(temp_result, true);
    IntPtr[] raw = new IntPtr[array.length];
    System.Runtime.InteropServices.Marshal.Copy(SWIGTYPE_p_void.getCPtr(array.data).Handle, raw, 0, array.length);
    // Node.make builds each element from its copied pointer, with ownership set to false.
    return System.Array.ConvertAll<IntPtr, Node>(raw, (IntPtr ptr) => { return Node.make(ptr, false); });
  }

  public void set_main_camera(Camera camera) {
    // A null camera reaches native code as a null pointer through Camera.getCPtr.
    LivePINVOKE.Scene_set_main_camera(swigCPtr, Camera.getCPtr(camera));
  }

  /// <summary>
  /// Registers enter and leave callbacks for range around arg0 with the given tag and target. It
  /// returns a native notification handle that unregister_proximity_notification takes back.
  /// </summary>
  public SWIGTYPE_p_ScriptedProximityNotification register_proximity_notification(Node arg0, float range, string tagname, Node target, Delegate.NotificationCallback enter_callback, Delegate.NotificationCallback leave_callback) {
    // Each non-null callback is wrapped in a Delegate and given a GCHandle, so the wrapper stays
    // reachable while native code holds the handle's IntPtr. A null callback is sent as zero.
    IntPtr cPtr = LivePINVOKE.Scene_register_proximity_notification__SWIG_0(swigCPtr, Node.getCPtr(arg0), range, tagname, Node.getCPtr(target), (enter_callback != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(enter_callback)) : IntPtr.Zero, (leave_callback != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(leave_callback)) : IntPtr.Zero);
    // The returned handle does not own its native notification.
    SWIGTYPE_p_ScriptedProximityNotification ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ScriptedProximityNotification(cPtr, false);
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the previous overload, but without a leave callback.
  /// </summary>
  public SWIGTYPE_p_ScriptedProximityNotification register_proximity_notification(Node arg0, float range, string tagname, Node target, Delegate.NotificationCallback enter_callback) {
    IntPtr cPtr = LivePINVOKE.Scene_register_proximity_notification__SWIG_1(swigCPtr, Node.getCPtr(arg0), range, tagname, Node.getCPtr(target), (enter_callback != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(enter_callback)) : IntPtr.Zero);
    SWIGTYPE_p_ScriptedProximityNotification ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ScriptedProximityNotification(cPtr, false);
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void unregister_proximity_notification(SWIGTYPE_p_ScriptedProximityNotification pn) {
    // Pass the handle returned by the matching register call.
    LivePINVOKE.Scene_unregister_proximity_notification(swigCPtr, SWIGTYPE_p_ScriptedProximityNotification.getCPtr(pn));
  }

  public SWIGTYPE_p_ScriptedContactNotification register_contact_notification(Node arg0, float threshold, Node target, Delegate.ContactCallback callback) {
    // Registers one callback for contact between arg0 and target and forwards threshold unchanged.
    // The callback becomes a GCHandle pointer, as in the proximity registration.
    IntPtr cPtr = LivePINVOKE.Scene_register_contact_notification(swigCPtr, Node.getCPtr(arg0), threshold, Node.getCPtr(target), (callback != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(callback)) : IntPtr.Zero);
    SWIGTYPE_p_ScriptedContactNotification ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ScriptedContactNotification(cPtr, false);
    return ret;
  }

  public void unregister_contact_notification(SWIGTYPE_p_ScriptedContactNotification cn) {
    LivePINVOKE.Scene_unregister_contact_notification(swigCPtr, SWIGTYPE_p_ScriptedContactNotification.getCPtr(cn));
  }

  public SWIGTYPE_p_ScriptedGhostNotification register_ghost_notification(Node arg0, Delegate.NotificationCallback enter_callback, Node target, Delegate.NotificationCallback leave_callback) {
    // Argument order here is the enter callback, then target, then the leave callback.
    IntPtr cPtr = LivePINVOKE.Scene_register_ghost_notification__SWIG_0(swigCPtr, Node.getCPtr(arg0), (enter_callback != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(enter_callback)) : IntPtr.Zero, Node.getCPtr(target), (leave_callback != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(leave_callback)) : IntPtr.Zero);
    SWIGTYPE_p_ScriptedGhostNotification ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ScriptedGhostNotification(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_ScriptedGhostNotification register_ghost_notification(Node arg0, Delegate.NotificationCallback enter_callback, Node target) {
    // Same as the previous overload, but without a leave callback.
    IntPtr cPtr = LivePINVOKE.Scene_register_ghost_notification__SWIG_1(swigCPtr, Node.getCPtr(arg0), (enter_callback != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(enter_callback)) : IntPtr.Zero, Node.getCPtr(target));
    SWIGTYPE_p_ScriptedGhostNotification ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_ScriptedGhostNotification(cPtr, false);
    return ret;
  }

  public void unregister_ghost_notification(SWIGTYPE_p_ScriptedGhostNotification gn) {
    LivePINVOKE.Scene_unregister_ghost_notification(swigCPtr, SWIGTYPE_p_ScriptedGhostNotification.getCPtr(gn));
  }

  public TimeNotification register_time_notification(float time, NodeScript target, Delegate.TimeCallback callback) {
    // Schedules callback at time for target. The TimeNotification returned has no ownership and is
    // what unregister_time_notification expects.
    IntPtr cPtr = LivePINVOKE.Scene_register_time_notification(swigCPtr, time, NodeScript.getCPtr(target), (callback != null) ? (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(callback)) : IntPtr.Zero);
    TimeNotification ret = (cPtr == IntPtr.Zero) ? null : new TimeNotification(cPtr, false);
    return ret;
  }

  public void unregister_time_notification(TimeNotification tn) {
    LivePINVOKE.Scene_unregister_time_notification(swigCPtr, TimeNotification.getCPtr(tn));
  }

  public bool cast_ray(Float3 start, Float3 dir_normalized, float max_length, out TraceResult result) {
    // The single-hit form allocates an owned native TraceResult that native code fills through its
    // pointer. result therefore always holds a wrapper, whatever ret is.
    result = new TraceResult();
    bool ret = LivePINVOKE.Scene_cast_ray__SWIG_1(swigCPtr, start, dir_normalized, max_length, TraceResult.getCPtr(result));
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the first cast_ray, but also forwards ray_tag and exclude. A null exclude becomes a null
  /// pointer.
  /// </summary>
  public bool cast_ray(Float3 start, Float3 dir_normalized, float max_length, string ray_tag, Node exclude, out TraceResult[] result) {
    _Wrap_Array temp_result = new _Wrap_Array();
    try {
      bool ret = LivePINVOKE.Scene_cast_ray__SWIG_2(swigCPtr, start, dir_normalized, max_length, ray_tag, Node.getCPtr(exclude), _Wrap_Array.getCPtr(temp_result));
      if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr[] raw = new IntPtr[temp_result.length];
      System.Runtime.InteropServices.Marshal.Copy(SWIGTYPE_p_void.getCPtr(temp_result.data).Handle, raw, 0, temp_result.length);
      result = System.Array.ConvertAll<IntPtr, TraceResult>(raw, (IntPtr ptr) => { return new TraceResult(ptr, true); });
    }
  }

  /// <summary>
  /// Single-hit form of the tagged ray cast; result is allocated up front as in the untagged
  /// single-hit form.
  /// </summary>
  public bool cast_ray(Float3 start, Float3 dir_normalized, float max_length, string ray_tag, Node exclude, out TraceResult result) {
    result = new TraceResult();
    bool ret = LivePINVOKE.Scene_cast_ray__SWIG_3(swigCPtr, start, dir_normalized, max_length, ray_tag, Node.getCPtr(exclude), TraceResult.getCPtr(result));
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sweeps mdl from the start transform to the end transform and collects hits into the out array
  /// the same way as cast_ray.
  /// </summary>
  public bool cast_shape(ref_IPhysicsModel mdl, Float4x3 start, Float4x3 end, string ray_tag, Node exclude, out TraceResult[] result) {
    _Wrap_Array temp_result = new _Wrap_Array();
    try {
      bool ret = LivePINVOKE.Scene_cast_shape__SWIG_0(swigCPtr, ref_IPhysicsModel.getCPtr(mdl), start, end, ray_tag, Node.getCPtr(exclude), _Wrap_Array.getCPtr(temp_result));
      if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr[] raw = new IntPtr[temp_result.length];
      System.Runtime.InteropServices.Marshal.Copy(SWIGTYPE_p_void.getCPtr(temp_result.data).Handle, raw, 0, temp_result.length);
      result = System.Array.ConvertAll<IntPtr, TraceResult>(raw, (IntPtr ptr) => { return new TraceResult(ptr, true); });
    }
  }

  /// <summary>
  /// Single-hit form of the shape sweep, filling an owned TraceResult allocated before the call.
  /// </summary>
  public bool cast_shape(ref_IPhysicsModel mdl, Float4x3 start, Float4x3 end, string ray_tag, Node exclude, out TraceResult result) {
    result = new TraceResult();
    bool ret = LivePINVOKE.Scene_cast_shape__SWIG_1(swigCPtr, ref_IPhysicsModel.getCPtr(mdl), start, end, ray_tag, Node.getCPtr(exclude), TraceResult.getCPtr(result));
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tests mdl placed at pos and collects the resulting hits the same way as cast_ray.
  /// </summary>
  public bool test_collisions(ref_IPhysicsModel mdl, Float4x3 pos, string ray_tag, Node exclude, out TraceResult[] result) {
    _Wrap_Array temp_result = new _Wrap_Array();
    try {
      bool ret = LivePINVOKE.Scene_test_collisions__SWIG_0(swigCPtr, ref_IPhysicsModel.getCPtr(mdl), pos, ray_tag, Node.getCPtr(exclude), _Wrap_Array.getCPtr(temp_result));
      if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr[] raw = new IntPtr[temp_result.length];
      System.Runtime.InteropServices.Marshal.Copy(SWIGTYPE_p_void.getCPtr(temp_result.data).Handle, raw, 0, temp_result.length);
      result = System.Array.ConvertAll<IntPtr, TraceResult>(raw, (IntPtr ptr) => { return new TraceResult(ptr, true); });
    }
  }

  /// <summary>
  /// Single-hit form of the collision test.
  /// </summary>
  public bool test_collisions(ref_IPhysicsModel mdl, Float4x3 pos, string ray_tag, Node exclude, out TraceResult result) {
    result = new TraceResult();
    bool ret = LivePINVOKE.Scene_test_collisions__SWIG_1(swigCPtr, ref_IPhysicsModel.getCPtr(mdl), pos, ray_tag, Node.getCPtr(exclude), TraceResult.getCPtr(result));
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Node spawn(Node parent, string scene, string name, Float4x3 relative_matrix) {
    // Spawns scene under parent with name and relative_matrix. Node.make builds the returned node
    // with ownership set to false.
    IntPtr cPtr = LivePINVOKE.Scene_spawn__SWIG_0(swigCPtr, Node.getCPtr(parent), scene, name, relative_matrix);
    return Node.make(cPtr, false);
  }

  public Node spawn(Node parent, string scene, string name) {
    // This overload omits the relative matrix.
    IntPtr cPtr = LivePINVOKE.Scene_spawn__SWIG_1(swigCPtr, Node.getCPtr(parent), scene, name);
    return Node.make(cPtr, false);
  }

  public Node spawn(Node parent, string scene) {
    // This overload omits both the name and the relative matrix.
    IntPtr cPtr = LivePINVOKE.Scene_spawn__SWIG_2(swigCPtr, Node.getCPtr(parent), scene);
    return Node.make(cPtr, false);
  }
}
}
