/*
 * Wraps a native hit record from scene queries: position, surface normal, depth, hit node and
 * physics material. Each property reads or writes the native field directly, so nothing is cached
 * on the managed side. The public constructor allocates an owned record for the single-hit query
 * overloads to fill.
 */
using System;
using System.Runtime.InteropServices;
namespace Engine {
public class TraceResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TraceResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Float3 values cross by value, so changing a returned Float3 does not update the native record.
  /// </summary>
  public Float3 pos {
    set {
      LivePINVOKE.TraceResult_pos_set(swigCPtr, value);
    } 
    get {
      return LivePINVOKE.TraceResult_pos_get(swigCPtr);
    } 
  }

  public Float3 normal {
    set {
      LivePINVOKE.TraceResult_normal_set(swigCPtr, value);
    } 
    get {
      return LivePINVOKE.TraceResult_normal_get(swigCPtr);
    } 
  }

  public float depth {
    set {
      LivePINVOKE.TraceResult_depth_set(swigCPtr, value);
    } 
    get {
      float ret = LivePINVOKE.TraceResult_depth_get(swigCPtr);
      return ret;
    } 
  }

  public Node hit_node {
    set {
      LivePINVOKE.TraceResult_hit_node_set(swigCPtr, Node.getCPtr(value));
    } 
    get {
      IntPtr cPtr = LivePINVOKE.TraceResult_hit_node_get(swigCPtr);
      // Returns null for a zero pointer. Otherwise it returns a Node built without ownership, so
      // disposing it does not delete the native node.
      Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
      return ret;
    } 
  }

  public PhysicsMaterial material {
    set {
      LivePINVOKE.TraceResult_material_set(swigCPtr, PhysicsMaterial.getCPtr(value));
    } 
    get {
      IntPtr cPtr = LivePINVOKE.TraceResult_material_get(swigCPtr);
      // Same as hit_node: null for a zero pointer, otherwise a non-owning wrapper.
      PhysicsMaterial ret = (cPtr == IntPtr.Zero) ? null : new PhysicsMaterial(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record and owns it.
  /// </summary>
  public TraceResult() : this(LivePINVOKE.new_TraceResult(), true) {
  }

  internal static HandleRef getCPtr(TraceResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TraceResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership first means a repeated Dispose cannot delete the record twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LivePINVOKE.delete_TraceResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
}
}
