/*
 * Binds the engine's scene, node, physics, animation, sound and trace functions in the Live
 * library, and carries the path that native code uses to report argument errors. The static
 * constructor hands a managed delegate to the library. When native code calls that delegate, an
 * ArgumentNullException is stored in a per-thread pending slot, and a wrapper checks Pending after
 * its call and throws what Retrieve returns. Objects go in as HandleRef, results come back as bare
 * IntPtr with no ownership attached, and small vectors and matrices travel by value as structs.
 */
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native entries of the engine's library; each has the name of the C function it calls.
/// </summary>
class LivePINVOKE {

  /// <summary>
  /// An error that the native side raised during a call, held until the wrapper rethrows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread gets its own slot, so an error raised during one thread's call is never seen by
    /// another; the null initializer runs only on the thread that initializes the class, which
    /// matches the default null that other threads see anyway.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;

    /// <summary>
    /// True between a native callback storing an error and the next Retrieve on the same thread.
    /// </summary>
    public static bool Pending {
      get {
        return pendingException != null;
      }
    }

    /// <summary>
    /// Refuses to overwrite: if an earlier error was never retrieved, it throws at once with that
    /// earlier error as the inner exception, and the new one is dropped.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("An earlier pending exception from unmanaged code was not thrown", pendingException);
      pendingException = e;
    }

    /// <summary>
    /// Reads and clears in one step, so the slot is empty for the next call; on an empty slot it
    /// returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Matches the native callback's parameters: a message first, then the name of the offending
  /// parameter.
  /// </summary>
  public delegate void ExceptionArgumentDelegate(string message, string paramName);

  // Kept in a static field so that the delegate the library calls back is never collected.
  internal static ExceptionArgumentDelegate argumentNullDelegate = SetPendingArgumentNullException;

  /// <summary>
  /// Swaps the order for ArgumentNullException, whose constructor takes the parameter name first; a
  /// callback with message "value was null" and name "node" yields an exception whose ParamName is
  /// "node".
  /// </summary>
  static void SetPendingArgumentNullException(string message, string paramName) {
    SWIGPendingException.Set(new ArgumentNullException(paramName, message));
  }

  /// <summary>
  /// The delegate is marshaled to a native function pointer, which does not by itself keep the
  /// delegate reachable.
  /// </summary>
  [DllImport("Live")]
  static extern void SWIGRegisterArgumentNullCallback_Live(ExceptionArgumentDelegate argumentNullDelegate);

  /// <summary>
  /// Runs before the first call to any static member of this class, so the callback is registered
  /// before any entry below is used; the field initializer above has already run, so the delegate
  /// passed is never null.
  /// </summary>
  static LivePINVOKE() {
    SWIGRegisterArgumentNullCallback_Live(argumentNullDelegate);
  }

  /// <summary>
  /// The _SWIGUpcast entries take and return bare IntPtr values, not HandleRef, so nothing in the
  /// call itself keeps a managed owner of the pointer alive.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr Mesh_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Managed strings go out with the DllImport default CharSet, Ansi, in a temporary buffer that
  /// lasts only for the call, so native code that keeps the text must copy it.
  /// </summary>
  [DllImport("Live")]
  public static extern void Mesh_set_mesh_url(HandleRef jarg1, string jarg2);

  [DllImport("Live")]
  public static extern void Mesh_set_material_url(HandleRef jarg1, int jarg2, string jarg3);

  /// <summary>
  /// Float4 and the other vector and matrix structs are copied by value, so their managed field
  /// layout must match the native struct exactly.
  /// </summary>
  [DllImport("Live")]
  public static extern void Mesh_set_color(HandleRef jarg1, Float4 jarg2);

  [DllImport("Live")]
  public static extern void Mesh_set_visibility(HandleRef jarg1, bool jarg2);

  [DllImport("Live")]
  public static extern IntPtr Node_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Returned IntPtr values carry no ownership; a wrapper such as Actor takes the pointer together
  /// with a cMemoryOwn flag that records whether it owns the object.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr Node_env_get(HandleRef jarg1);

  /// <summary>
  /// For a returned string, the runtime copies the native characters into a managed string and then
  /// frees the native buffer with CoTaskMemFree, so the library must return memory that call can
  /// release.
  /// </summary>
  [DllImport("Live")]
  public static extern string Node_name_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr Node_anim_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr Node_script_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr Node_properties_get(HandleRef jarg1);

  /// <summary>
  /// Matrices come back by value as a Float4x3 struct, so the caller gets a copy, and changing that
  /// copy does not alter the native node.
  /// </summary>
  [DllImport("Live")]
  public static extern Float4x3 Node_get_world_matrix(HandleRef jarg1);

  [DllImport("Live")]
  public static extern Float4x3 Node_get_local_matrix(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void Node_set_world_matrix(HandleRef jarg1, Float4x3 jarg2);

  [DllImport("Live")]
  public static extern void Node_set_local_matrix(HandleRef jarg1, Float4x3 jarg2);

  [DllImport("Live")]
  public static extern void Node_set_tag(HandleRef jarg1, string jarg2);

  [DllImport("Live")]
  public static extern void Node_clear_tag(HandleRef jarg1, string jarg2);

  /// <summary>
  /// A bool crosses as a four-byte Win32 BOOL by default, so the native side must return an
  /// int-sized value where nonzero means true.
  /// </summary>
  [DllImport("Live")]
  public static extern bool Node_get_tag(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Both objects are passed as HandleRef, so both managed owners stay alive until the call
  /// returns.
  /// </summary>
  [DllImport("Live")]
  public static extern void Node_change_parent(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern IntPtr Node_get_parent(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr Node_find_subnode(HandleRef jarg1, string jarg2);

  [DllImport("Live")]
  public static extern IntPtr Node_find_subnode_recursive(HandleRef jarg1, string jarg2);

  [DllImport("Live")]
  public static extern IntPtr Node_lookup_node(HandleRef jarg1, string jarg2);

  [DllImport("Live")]
  public static extern IntPtr Node_get_subnodes(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr Node_get_physical(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void Node_remove(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void Node_add_debug_vis(HandleRef jarg1);

  [DllImport("Live")]
  public static extern bool Node_equals(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern string Node___str__(HandleRef jarg1);

  /// <summary>
  /// This entry mixes HandleRef arguments with a bare IntPtr as its last argument; only the
  /// HandleRef keeps its owner alive during the call.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr Node_reposition_node_local(HandleRef jarg1, float jarg2, Float4x3 jarg3, HandleRef jarg4, IntPtr jarg5);

  [DllImport("Live")]
  public static extern IntPtr Node_reposition_node_world(HandleRef jarg1, float jarg2, Float4x3 jarg3, HandleRef jarg4, IntPtr jarg5);

  [DllImport("Live")]
  public static extern void Node_end_node_reposition(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern void Node_set_visibility_recursive(HandleRef jarg1, bool jarg2);

  [DllImport("Live")]
  public static extern IntPtr NodeScript_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Entries named delete_ release the native object, so a handle given to one must not be passed
  /// to any entry afterwards.
  /// </summary>
  [DllImport("Live")]
  public static extern void delete_NodeScript(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr NodeScript_get_node(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr NodeScript_get_scene(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void NodeScript_register_input_receiver(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr ParticleEmitter_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Constructor entries named new_ return a bare pointer to the created object; nothing here
  /// records who must later call the matching delete_ entry.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr new_ParticleEmitter(HandleRef jarg1, Float4x3 jarg2, string jarg3);

  [DllImport("Live")]
  public static extern void ParticleEmitter_start(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void ParticleEmitter_stop(HandleRef jarg1);

  [DllImport("Live")]
  public static extern float PhyObject_get_scaling_factor(HandleRef jarg1);

  /// <summary>
  /// The motion mode crosses as a plain int in both directions, and no range check happens on this
  /// side before a value reaches the change entry.
  /// </summary>
  [DllImport("Live")]
  public static extern int PhyObject_get_motion_mode(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void PhyObject_change_motion_mode(HandleRef jarg1, int jarg2);

  [DllImport("Live")]
  public static extern IntPtr PhyObject_find_attached_joint(HandleRef jarg1, string jarg2);

  [DllImport("Live")]
  public static extern IntPtr PhyObject_get_model(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void PhyObject_change_model(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern void PhyObject_set_linear_velocity(HandleRef jarg1, Float3 jarg2);

  [DllImport("Live")]
  public static extern void PhyObject_set_angular_velocity(HandleRef jarg1, Float3 jarg2);

  [DllImport("Live")]
  public static extern void PhyObject_add_force(HandleRef jarg1, Float3 jarg2);

  [DllImport("Live")]
  public static extern void PhyObject_add_force_at_pos(HandleRef jarg1, Float3 jarg2, Float3 jarg3);

  [DllImport("Live")]
  public static extern void PhyObject_add_torque(HandleRef jarg1, Float3 jarg2);

  [DllImport("Live")]
  public static extern Float3 PhyObject_get_linear_velocity(HandleRef jarg1);

  [DllImport("Live")]
  public static extern Float3 PhyObject_get_angular_velocity(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void PhyObject_set_enabled(HandleRef jarg1, bool jarg2);

  [DllImport("Live")]
  public static extern void PhyObject_set_collision_response(HandleRef jarg1, bool jarg2);

  [DllImport("Live")]
  public static extern bool PhyObject_get_collision_response(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr PhysicsMaterial_get_properties(HandleRef jarg1);

  [DllImport("Live")]
  public static extern float PhysicsMaterial_get_dynamic_friction(HandleRef jarg1);

  [DllImport("Live")]
  public static extern float PhysicsMaterial_get_static_friction(HandleRef jarg1);

  [DllImport("Live")]
  public static extern float PhysicsMaterial_get_restitution(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr Camera_SWIGUpcast(IntPtr jarg1);

  [DllImport("Live")]
  public static extern void Camera_set_fov(HandleRef jarg1, float jarg2);

  [DllImport("Live")]
  public static extern IntPtr DynamicCharacterController_SWIGUpcast(IntPtr jarg1);

  [DllImport("Live")]
  public static extern IntPtr new_DynamicCharacterController(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void DynamicCharacterController_set_rotation(HandleRef jarg1, Float3x3 jarg2);

  [DllImport("Live")]
  public static extern void DynamicCharacterController_set_floor(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern IntPtr new_Joint(int jarg1, HandleRef jarg2, HandleRef jarg3, Float4x3 jarg4, bool jarg5);

  [DllImport("Live")]
  public static extern string Joint_name_get(HandleRef jarg1);

  /// <summary>
  /// The limit and motor setters share one shape: the handle, an int, then two floats, so two
  /// swapped floats are not caught by the types.
  /// </summary>
  [DllImport("Live")]
  public static extern void Joint_set_linear_limit(HandleRef jarg1, int jarg2, float jarg3, float jarg4);

  [DllImport("Live")]
  public static extern void Joint_set_angular_limit(HandleRef jarg1, int jarg2, float jarg3, float jarg4);

  [DllImport("Live")]
  public static extern void Joint_set_linear_motor(HandleRef jarg1, int jarg2, float jarg3, float jarg4);

  [DllImport("Live")]
  public static extern void Joint_set_angular_motor(HandleRef jarg1, int jarg2, float jarg3, float jarg4);

  [DllImport("Live")]
  public static extern void Joint_set_breakable(HandleRef jarg1, bool jarg2, float jarg3);

  [DllImport("Live")]
  public static extern void Joint_update_pivot(HandleRef jarg1, Float4x3 jarg2, bool jarg3, bool jarg4);

  [DllImport("Live")]
  public static extern void Joint_remove(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr Light_SWIGUpcast(IntPtr jarg1);

  [DllImport("Live")]
  public static extern void Light_set_color(HandleRef jarg1, Float3 jarg2);

  [DllImport("Live")]
  public static extern void Light_set_visibility(HandleRef jarg1, bool jarg2);

  [DllImport("Live")]
  public static extern void Light_set_flare_url(HandleRef jarg1, string jarg2);

  [DllImport("Live")]
  public static extern void Light_set_flare_color(HandleRef jarg1, Float3 jarg2);

  /// <summary>
  /// Suffixes __SWIG_0, __SWIG_1 and so on give each native overload its own exported name, since C
  /// functions cannot share one; here _1 is _0 without the last HandleRef.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr get_property_internal__SWIG_0(string jarg1, IntPtr jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("Live")]
  public static extern IntPtr get_property_internal__SWIG_1(string jarg1, IntPtr jarg2, HandleRef jarg3);

  [DllImport("Live")]
  public static extern void set_property_internal(string jarg1, IntPtr jarg2, HandleRef jarg3);

  [DllImport("Live")]
  public static extern int get_node_type(HandleRef jarg1);

  [DllImport("Live")]
  public static extern IntPtr Scene_root_node_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void delete_Scene(HandleRef jarg1);

  /// <summary>
  /// The four cast_ray overloads pair up: _0 and _1 have the same parameter types, as do _2 and _3,
  /// so only the suffix picks which native function runs.
  /// </summary>
  [DllImport("Live")]
  public static extern bool Scene_cast_ray__SWIG_0(HandleRef jarg1, Float3 jarg2, Float3 jarg3, float jarg4, HandleRef jarg5);

  [DllImport("Live")]
  public static extern bool Scene_cast_ray__SWIG_1(HandleRef jarg1, Float3 jarg2, Float3 jarg3, float jarg4, HandleRef jarg5);

  [DllImport("Live")]
  public static extern bool Scene_cast_ray__SWIG_2(HandleRef jarg1, Float3 jarg2, Float3 jarg3, float jarg4, string jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("Live")]
  public static extern bool Scene_cast_ray__SWIG_3(HandleRef jarg1, Float3 jarg2, Float3 jarg3, float jarg4, string jarg5, HandleRef jarg6, HandleRef jarg7);

  /// <summary>
  /// The cast_shape and test_collisions pairs likewise share identical signatures, so a call must
  /// name the right suffix.
  /// </summary>
  [DllImport("Live")]
  public static extern bool Scene_cast_shape__SWIG_0(HandleRef jarg1, HandleRef jarg2, Float4x3 jarg3, Float4x3 jarg4, string jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("Live")]
  public static extern bool Scene_cast_shape__SWIG_1(HandleRef jarg1, HandleRef jarg2, Float4x3 jarg3, Float4x3 jarg4, string jarg5, HandleRef jarg6, HandleRef jarg7);

  [DllImport("Live")]
  public static extern bool Scene_test_collisions__SWIG_0(HandleRef jarg1, HandleRef jarg2, Float4x3 jarg3, string jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("Live")]
  public static extern bool Scene_test_collisions__SWIG_1(HandleRef jarg1, HandleRef jarg2, Float4x3 jarg3, string jarg4, HandleRef jarg5, HandleRef jarg6);

  /// <summary>
  /// Scene_find_nodes returns a bare pointer, not a managed collection, so reading the result needs
  /// a wrapper around that pointer.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr Scene_find_nodes(HandleRef jarg1, Float3 jarg2, float jarg3, string jarg4);

  [DllImport("Live")]
  public static extern void Scene_set_main_camera(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each register entry returns a bare pointer, while the matching unregister entry takes a
  /// HandleRef, so the returned pointer has to be wrapped before it can be unregistered.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr Scene_register_proximity_notification__SWIG_0(HandleRef jarg1, HandleRef jarg2, float jarg3, string jarg4, HandleRef jarg5, IntPtr jarg6, IntPtr jarg7);

  [DllImport("Live")]
  public static extern IntPtr Scene_register_proximity_notification__SWIG_1(HandleRef jarg1, HandleRef jarg2, float jarg3, string jarg4, HandleRef jarg5, IntPtr jarg6);

  [DllImport("Live")]
  public static extern void Scene_unregister_proximity_notification(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern IntPtr Scene_register_contact_notification(HandleRef jarg1, HandleRef jarg2, float jarg3, HandleRef jarg4, IntPtr jarg5);

  [DllImport("Live")]
  public static extern void Scene_unregister_contact_notification(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern IntPtr Scene_register_ghost_notification__SWIG_0(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, HandleRef jarg4, IntPtr jarg5);

  [DllImport("Live")]
  public static extern IntPtr Scene_register_ghost_notification__SWIG_1(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, HandleRef jarg4);

  [DllImport("Live")]
  public static extern void Scene_unregister_ghost_notification(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern IntPtr Scene_register_time_notification(HandleRef jarg1, float jarg2, HandleRef jarg3, IntPtr jarg4);

  [DllImport("Live")]
  public static extern void Scene_unregister_time_notification(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The spawn overloads drop trailing arguments one at a time: _0 ends with a Float4x3, _1 ends at
  /// the second string, and _2 ends at the first.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr Scene_spawn__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4, Float4x3 jarg5);

  [DllImport("Live")]
  public static extern IntPtr Scene_spawn__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4);

  [DllImport("Live")]
  public static extern IntPtr Scene_spawn__SWIG_2(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("Live")]
  public static extern void delete_SimpleAnimationRunner(HandleRef jarg1);

  /// <summary>
  /// Eleven positional arguments with four floats in a row; the types catch no swap among them, so
  /// their order must follow the native function exactly.
  /// </summary>
  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_set_internal(HandleRef jarg1, int jarg2, string jarg3, string jarg4, float jarg5, float jarg6, float jarg7, float jarg8, bool jarg9, IntPtr jarg10, IntPtr jarg11);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_set_intensity_internal(HandleRef jarg1, int jarg2, float jarg3, float jarg4, IntPtr jarg5);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_stop(HandleRef jarg1, int jarg2);

  /// <summary>
  /// _1 is _0 without the trailing bool.
  /// </summary>
  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_pause__SWIG_0(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_pause__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_seek(HandleRef jarg1, int jarg2, float jarg3);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_select(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_deselect(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_bind_node__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_bind_node__SWIG_1(HandleRef jarg1, HandleRef jarg2, Float4x3 jarg3);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_unbind_node(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_move_slot(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("Live")]
  public static extern float SimpleAnimationRunner_get_animation_length(HandleRef jarg1, string jarg2);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_freeze_pose(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void SimpleAnimationRunner_update_root(HandleRef jarg1, Float4x3 jarg2, Float4x3 jarg3);

  [DllImport("Live")]
  public static extern IntPtr SoundEmitter_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// SoundEmitter.Params is passed by value, so its layout must match the native struct; _1 is _0
  /// without the trailing string.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr new_SoundEmitter__SWIG_0(HandleRef jarg1, Float4x3 jarg2, HandleRef jarg3, SoundEmitter.Params jarg4, string jarg5);

  [DllImport("Live")]
  public static extern IntPtr new_SoundEmitter__SWIG_1(HandleRef jarg1, Float4x3 jarg2, HandleRef jarg3, SoundEmitter.Params jarg4);

  [DllImport("Live")]
  public static extern void SoundEmitter_set_params(HandleRef jarg1, HandleRef jarg2, SoundEmitter.Params jarg3);

  [DllImport("Live")]
  public static extern void SoundEmitter_play__SWIG_0(HandleRef jarg1, float jarg2);

  [DllImport("Live")]
  public static extern void SoundEmitter_play__SWIG_1(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void SoundEmitter_pause(HandleRef jarg1, bool jarg2);

  [DllImport("Live")]
  public static extern void SoundEmitter_stop(HandleRef jarg1);

  /// <summary>
  /// Each TraceResult entry gets or sets one native field, so a value read here is whatever was
  /// last written to that field of the native object.
  /// </summary>
  [DllImport("Live")]
  public static extern void TraceResult_pos_set(HandleRef jarg1, Float3 jarg2);

  [DllImport("Live")]
  public static extern Float3 TraceResult_pos_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void TraceResult_normal_set(HandleRef jarg1, Float3 jarg2);

  [DllImport("Live")]
  public static extern Float3 TraceResult_normal_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void TraceResult_depth_set(HandleRef jarg1, float jarg2);

  [DllImport("Live")]
  public static extern float TraceResult_depth_get(HandleRef jarg1);

  /// <summary>
  /// hit_node and material take a HandleRef that keeps its owner alive only for the call, not
  /// afterwards.
  /// </summary>
  [DllImport("Live")]
  public static extern void TraceResult_hit_node_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern IntPtr TraceResult_hit_node_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void TraceResult_material_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern IntPtr TraceResult_material_get(HandleRef jarg1);

  /// <summary>
  /// new_TraceResult takes no arguments, and delete_TraceResult is its releasing counterpart.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr new_TraceResult();

  [DllImport("Live")]
  public static extern void delete_TraceResult(HandleRef jarg1);

  /// <summary>
  /// _Wrap_Array exposes three native fields, data, length and owned, each through a get entry and
  /// a set entry.
  /// </summary>
  [DllImport("Live")]
  public static extern void _Wrap_Array_data_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("Live")]
  public static extern IntPtr _Wrap_Array_data_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void _Wrap_Array_length_set(HandleRef jarg1, int jarg2);

  [DllImport("Live")]
  public static extern int _Wrap_Array_length_get(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void _Wrap_Array_owned_set(HandleRef jarg1, bool jarg2);

  [DllImport("Live")]
  public static extern bool _Wrap_Array_owned_get(HandleRef jarg1);

  /// <summary>
  /// The constructor's arguments have the same types as data, length and owned, in that order; _1
  /// takes none.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr new__Wrap_Array__SWIG_0(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("Live")]
  public static extern IntPtr new__Wrap_Array__SWIG_1();

  [DllImport("Live")]
  public static extern void delete__Wrap_Array(HandleRef jarg1);

  /// <summary>
  /// ref_IPhysicsModel has a no-argument constructor, one that takes a HandleRef, and its own
  /// delete_ entry.
  /// </summary>
  [DllImport("Live")]
  public static extern IntPtr new_ref_IPhysicsModel__SWIG_0();

  [DllImport("Live")]
  public static extern IntPtr new_ref_IPhysicsModel__SWIG_1(HandleRef jarg1);

  [DllImport("Live")]
  public static extern void delete_ref_IPhysicsModel(HandleRef jarg1);

}

}
