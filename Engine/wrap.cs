/*
 * Wraps native scene objects (nodes, meshes, particle emitters, node scripts, physics bodies and
 * materials) in managed classes that forward each call through LivePINVOKE with a HandleRef held
 * per wrapper. Pointers coming back from native calls become wrappers on the spot: Node.make reads
 * the native node type to pick the subclass, the other getters build a non-owning wrapper, and a
 * zero pointer becomes null. Mesh, Node, NodeScript and ParticleEmitter each keep their own
 * pointer and pass an upcast pointer to their base, so Dispose clears its own handle and then
 * chains to the base. Scripts are reached the other way, through a GCHandle stored natively, which
 * send_message uses to call a script method by name via reflection. Property reads for nodes and
 * physics materials go through Live.get_property_internal on a temporary NodeProperties wrapper.
 */
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class Mesh : Node {
  /// <summary>
  /// Pointer to the native Mesh; the Node base holds the upcast pointer to the same object, set up
  /// by the constructor below.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Mesh_SWIGUpcast converts the pointer for the Node base, and cMemoryOwn is handed up, so the
  /// swigCMemOwn read in Dispose is the inherited flag.
  /// </summary>
  internal Mesh(IntPtr cPtr, bool cMemoryOwn) : base(LivePINVOKE.Mesh_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields an empty HandleRef, so native calls receive a zero pointer rather than
  /// the caller hitting a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Mesh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For an owning wrapper, the flag is cleared and MethodAccessException is thrown before the
  /// handle is zeroed or the base disposed; a second call then finds the flag false and completes.
  /// A non-owning wrapper zeroes its handle, suppresses finalization and chains to Node.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public void set_mesh_url(string url){
    LivePINVOKE.Mesh_set_mesh_url(swigCPtr, url);
  }

  /// <summary>
  /// slot goes to native code unchanged; no range check happens on this side.
  /// </summary>
  public void set_material_url(int slot, string url){
    LivePINVOKE.Mesh_set_material_url(swigCPtr, slot, url);
  }

  public void set_color(Float4 color){
    LivePINVOKE.Mesh_set_color(swigCPtr, color);
  }

  public void set_visibility(bool visibility){
    LivePINVOKE.Mesh_set_visibility(swigCPtr, visibility);
  }

}

}
namespace Engine {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class Node : Actor {
  /// <summary>
  /// Node-level native pointer; it is what ==, Equals and GetHashCode compare and hash.
  /// </summary>
  private HandleRef swigCPtr;

  internal Node(IntPtr cPtr, bool cMemoryOwn) : base(LivePINVOKE.Node_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A fresh non-owning Scene wrapper is built on every read, so two reads give distinct objects
  /// over the same native scene.
  /// </summary>
  public Scene env {
    get {
      IntPtr cPtr = LivePINVOKE.Node_env_get(swigCPtr);
      Scene ret = (cPtr == IntPtr.Zero) ? null : new Scene(cPtr, false);
      return ret;
    } 
  }

  public string name {
    get {
      string ret = LivePINVOKE.Node_name_get(swigCPtr);
      return ret;
    } 
  }

  public SimpleAnimationRunner anim {
    get {
      IntPtr cPtr = LivePINVOKE.Node_anim_get(swigCPtr);
      SimpleAnimationRunner ret = (cPtr == IntPtr.Zero) ? null : new SimpleAnimationRunner(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The native side stores a GCHandle to the managed script, so the pointer resolves to the same
  /// managed NodeScript instance instead of a new wrapper; the cast throws InvalidCastException if
  /// the handle target is another type.
  /// </summary>
  public NodeScript script {
    get {
      IntPtr cPtr = LivePINVOKE.Node_script_get(swigCPtr);
      if (cPtr == IntPtr.Zero) {
        return null;
      } else {
        object target = global::System.Runtime.InteropServices.GCHandle.FromIntPtr(cPtr).Target;
        return (NodeScript)target;
      }
    } 
  }

  /// <summary>
  /// Feeds get_property and set_property only; each access builds a new non-owning wrapper.
  /// </summary>
  private NodeProperties properties {
    get {
      IntPtr cPtr = LivePINVOKE.Node_properties_get(swigCPtr);
      NodeProperties ret = (cPtr == IntPtr.Zero) ? null : new NodeProperties(cPtr, false);
      return ret;
    } 
  }

  internal static HandleRef getCPtr(Node obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  // NodeScript interface
  public void send_message(string message) {
    // The null binds to the params overload as a null argument array, so the receiving method is
    // invoked with no arguments and must be parameterless.
    send_message(message, null);
  }

   /// <summary>
   /// argument, even when null, is wrapped in a one-element array, so the target method must take
   /// exactly one parameter.
   /// </summary>
   public void send_message(string message, object argument)
  {
    send_message(message, new[] {argument});
  }

   public void send_message(string message, params object[] arguments)
   {
    // A node without a script makes every send_message a silent no-op.
    NodeScript script = this.script;
    if (script == null)
      return;

    // Walks from the script's runtime type toward NodeScript, stopping before it; the first type
    // whose GetMethod finds a public method by that name is invoked once and the loop ends. For a
    // plain NodeScript the body never runs. An unknown name is ignored; a wrong argument count
    // makes Invoke throw, overloads sharing the name make GetMethod throw AmbiguousMatchException,
    // and exceptions from the method arrive wrapped in TargetInvocationException.
    for (var t = script.GetType(); t != null && t != typeof(NodeScript); t = t.BaseType)
    {
      var method = t.GetMethod(message);
      if (method != null)
      {
        method.Invoke(script, arguments);
        break;
      }
    }
  }

  /// <summary>
  /// Text comes from the native __str__, which also appears in get_property's error message.
  /// </summary>
  public override string ToString(){
  	return __str__();
  }

  /// <summary>
  /// Equality is identity of the native node, not of the wrapper: getters such as get_parent build
  /// a new wrapper per call, so get_parent() == get_parent() is true though the two objects differ.
  /// Two nulls are equal, one null against a node is not.
  /// </summary>
  public static bool operator==(Node n1, Node n2) {

    bool n1_null = ReferenceEquals(n1, null);
    bool n2_null = ReferenceEquals(n2, null);

    if (n1_null && n2_null) {
      return true;
    } else if (n1_null || n2_null) {
      return false; // only one is null (the other clearly isn't)
    }


    return n1.swigCPtr.Handle == n2.swigCPtr.Handle;
  }

  public static bool operator!=(Node n1, Node n2) {
    return !(n1 == n2);
  }

  /// <summary>
  /// The null test here uses the overloaded operator, which returns through its ReferenceEquals
  /// branch without comparing handles.
  /// </summary>
  public override bool Equals(object o) {
    Node other = o as Node;
    if (other == null) {
      return false;
    }

    return this == other;
  }

  /// <summary>
  /// Hashes the same handle that == compares, so equal nodes hash alike and separate wrappers of
  /// one node can share a dictionary key.
  /// </summary>
  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  /// <summary>
  /// Picks the wrapper subclass from the native node type code; any code not listed yields a base
  /// Node. Example: a pointer whose type is NodeType.CAMERA becomes a Camera, so callers can test
  /// it with "is Camera". owner goes to the chosen constructor unchanged.
  /// </summary>
  internal static Node make(IntPtr ptr, bool owner) {
    if (ptr == IntPtr.Zero)
      return null;

    // The raw pointer is put in a HandleRef with no wrapper target because no wrapper exists yet.
    switch(LivePINVOKE.get_node_type(new HandleRef(null, ptr)))
    {
    case (int) NodeType.MESH:
      return new Mesh(ptr, owner);
    case (int) NodeType.LIGHT:
      return new Light(ptr, owner);
    case (int) NodeType.PARTICLE_EMITTER:
      return new ParticleEmitter(ptr, owner);
    case (int) NodeType.CAMERA:
      return new Camera(ptr, owner);
    case (int) NodeType.SOUND_EMITTER:
      return new SoundEmitter(ptr, owner);
    }

    return new Node(ptr, owner);
  }

  /// <summary>
  /// A null from get_property_internal, meaning the key is absent or does not match T, becomes
  /// KeyNotFoundException; otherwise the result is cast, which unboxes when T is a value type. The
  /// node itself is passed along with its property set.
  /// </summary>
  public T get_property<T>(string key)
  {
    var result = Live.get_property_internal(key, typeof(T), properties, this);

    if (result == null)
    {
      throw new KeyNotFoundException(string.Format(@"Unable to get property {0} from node {1}. Either it doesn't exist or you have specified wrong type.", key, this));
    }

    return (T) result;
  }

  /// <summary>
  /// Nothing is checked or thrown here; an unknown key or type is left to set_property_internal.
  /// </summary>
  public void set_property<T>(string key, T obj)
  {
    Live.set_property_internal(key, obj, properties);
  }

  public Float4x3 get_world_matrix(){
  	return LivePINVOKE.Node_get_world_matrix(swigCPtr);
  }

  public Float4x3 get_local_matrix(){
  	return LivePINVOKE.Node_get_local_matrix(swigCPtr);
  }

  public void set_world_matrix(Float4x3 mtx){
  	LivePINVOKE.Node_set_world_matrix(swigCPtr, mtx);
  }

  public void set_local_matrix(Float4x3 mtx){
  	LivePINVOKE.Node_set_local_matrix(swigCPtr, mtx);
  }

  public void set_tag(string s) {
    LivePINVOKE.Node_set_tag(swigCPtr, s);
    // The native call records a failure as a pending exception instead of throwing across the
    // boundary; it is rethrown here once the call returns, as in clear_tag and get_tag.
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
  }

  public void clear_tag(string s) {
    LivePINVOKE.Node_clear_tag(swigCPtr, s);
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool get_tag(string s) {
    bool ret = LivePINVOKE.Node_get_tag(swigCPtr, s);
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void change_parent(Node parent) {
    // A null parent reaches native code as a zero pointer via getCPtr.
    LivePINVOKE.Node_change_parent(swigCPtr, Node.getCPtr(parent));
  }

  public Node get_parent() {
    IntPtr cPtr = LivePINVOKE.Node_get_parent(swigCPtr);
    // Goes through make so the parent comes back as its concrete subclass, or null when the native
    // call gives a zero pointer.
    return Node.make(cPtr, false);
  }

  public Node find_subnode(string name) {
    IntPtr cPtr = LivePINVOKE.Node_find_subnode(swigCPtr, name);
    return Node.make(cPtr, false);
  }

  public Node find_subnode_recursive(string name) {
    IntPtr cPtr = LivePINVOKE.Node_find_subnode_recursive(swigCPtr, name);
    return Node.make(cPtr, false);
  }

  public Node lookup_node(string path) {
    IntPtr cPtr = LivePINVOKE.Node_lookup_node(swigCPtr, path);
    return Node.make(cPtr, false);
  }

  public Node[] get_subnodes() {
    IntPtr cPtr = LivePINVOKE.Node_get_subnodes(swigCPtr);
    // The array wrapper is created as owner of the native block while the node pointers are copied
    // out of it.
    var array = new _Wrap_Array(cPtr, true);
    IntPtr[] npa = new IntPtr[array.length];
    // Copies array.length raw pointers from the block's data into npa; a length of 0 gives an
    // empty result.
    Marshal.Copy(SWIGTYPE_p_void.getCPtr(array.data).Handle, npa, 0, array.length);
    // Each pointer becomes a non-owning, type-specific wrapper via make; a zero entry would become
    // null.
    return Array.ConvertAll(npa, ptr => Node.make(ptr, false));
  }

  public PhyObject get_physical() {
    IntPtr cPtr = LivePINVOKE.Node_get_physical(swigCPtr);
    // Null when the native call returns no physical object for this node.
    PhyObject ret = (cPtr == IntPtr.Zero) ? null : new PhyObject(cPtr, false);
    return ret;
  }

  public void remove() {
    LivePINVOKE.Node_remove(swigCPtr);
  }

  public void add_debug_vis() {
    LivePINVOKE.Node_add_debug_vis(swigCPtr);
  }

  /// <summary>
  /// Native comparison, separate from == and Equals, which compare handles on the managed side.
  /// </summary>
  public bool equals(Node other) {
    bool ret = LivePINVOKE.Node_equals(swigCPtr, Node.getCPtr(other));
    return ret;
  }

  public string __str__() {
    string ret = LivePINVOKE.Node___str__(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_NodeReposition reposition_node_local(float time, Float4x3 new_mtx, NodeScript target, Delegate.TimeCallback callback) {
    // A non-null callback is wrapped in a Delegate and given a GCHandle so native code can hold it
    // by pointer while it stays reachable for the garbage collector; null is sent as zero. The
    // returned non-owning token is what end_node_reposition takes.
    IntPtr cPtr = LivePINVOKE.Node_reposition_node_local(swigCPtr, time, new_mtx, NodeScript.getCPtr(target), (callback == null) ? IntPtr.Zero : (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(callback)));
    SWIGTYPE_p_NodeReposition ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_NodeReposition(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_NodeReposition reposition_node_world(float time, Float4x3 new_mtx, NodeScript target, Delegate.TimeCallback callback) {
    // Same marshalling as reposition_node_local; only the native entry point differs.
    IntPtr cPtr = LivePINVOKE.Node_reposition_node_world(swigCPtr, time, new_mtx, NodeScript.getCPtr(target), (callback == null) ? IntPtr.Zero : (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(new Delegate(callback)));
    SWIGTYPE_p_NodeReposition ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_NodeReposition(cPtr, false);
    return ret;
  }

  public void end_node_reposition(SWIGTYPE_p_NodeReposition nr) {
    LivePINVOKE.Node_end_node_reposition(swigCPtr, SWIGTYPE_p_NodeReposition.getCPtr(nr));
  }

  public void set_visibility_recursive(bool visibility) {
    LivePINVOKE.Node_set_visibility_recursive(swigCPtr, visibility);
  }

}

}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Carries a native property-set pointer with no members beyond disposal; Node and PhysicsMaterial
/// hand it to Live's property helpers.
/// </summary>
public class NodeProperties : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NodeProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NodeProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same ownership rule as Mesh.Dispose, with no base class to chain to.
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
}

}
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class NodeScript : Script {
  private HandleRef swigCPtr;

  internal NodeScript(IntPtr cPtr, bool cMemoryOwn) : base(LivePINVOKE.NodeScript_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a managed subclass be built before any native counterpart; the handle stays zero until
  /// set_cptr supplies one, and calls made before then pass a zero pointer.
  /// </summary>
  protected NodeScript() {
    swigCPtr = new HandleRef(this, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(NodeScript obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes to Dispose, which then suppresses further finalization.
  /// </summary>
  ~NodeScript() {
    Dispose();
  }

  /// <summary>
  /// Unlike the other classes here, an owning NodeScript deletes its native object through
  /// delete_NodeScript; the inherited flag is cleared first so a repeated call cannot delete twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LivePINVOKE.delete_NodeScript(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Replaces the handle without touching ownership or releasing any earlier pointer.
  /// </summary>
  protected void set_cptr(IntPtr ptr) {
    swigCPtr = new HandleRef(this, ptr);
  }
  
  /// <summary>
  /// "new" hides the base member of the same name, so this Node-typed version is chosen only when
  /// the static type is NodeScript or derived from it.
  /// </summary>
  public new Node get_node() {
    IntPtr cPtr = LivePINVOKE.NodeScript_get_node(swigCPtr);
    return Node.make(cPtr, false);
  }

  public Scene get_scene() {
    IntPtr cPtr = LivePINVOKE.NodeScript_get_scene(swigCPtr);
    Scene ret = (cPtr == IntPtr.Zero) ? null : new Scene(cPtr, false);
    return ret;
  }  

  public void register_input_receiver() {
    LivePINVOKE.NodeScript_register_input_receiver(swigCPtr);
  }

}

}
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class ParticleEmitter : Node {
  private HandleRef swigCPtr;

  internal ParticleEmitter(IntPtr cPtr, bool cMemoryOwn) : base(LivePINVOKE.ParticleEmitter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a native emitter under parent at matrix and wraps it as owner; a pending native
  /// exception is rethrown after the wrapper exists.
  /// </summary>
  public ParticleEmitter(Node parent, Float4x3 matrix, string particle) : this(LivePINVOKE.new_ParticleEmitter(Node.getCPtr(parent), matrix, particle), true) {
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(ParticleEmitter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same ownership rule and chaining as Mesh.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public void start() {
    LivePINVOKE.ParticleEmitter_start(swigCPtr);
  }

  public void stop() {
    LivePINVOKE.ParticleEmitter_stop(swigCPtr);
  }

}

}
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class PhyObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PhyObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PhyObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same ownership rule as NodeProperties.Dispose.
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

  public float get_scaling_factor() {
    float ret = LivePINVOKE.PhyObject_get_scaling_factor(swigCPtr);
    return ret;
  }

  public Engine.MotionMode.T get_motion_mode() {
    // The native int is cast straight to the enum, so a value with no named member passes through
    // unchecked.
    Engine.MotionMode.T ret = (Engine.MotionMode.T)LivePINVOKE.PhyObject_get_motion_mode(swigCPtr);
    return ret;
  }

  public void change_motion_mode(Engine.MotionMode.T newmode) {
    LivePINVOKE.PhyObject_change_motion_mode(swigCPtr, (int)newmode);
  }

  public Joint find_attached_joint(string name) {
    IntPtr cPtr = LivePINVOKE.PhyObject_find_attached_joint(swigCPtr, name);
    // The wrapper is built before the pending check, so on a native error the exception replaces
    // the return value.
    Joint ret = (cPtr == IntPtr.Zero) ? null : new Joint(cPtr, false);
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ref_IPhysicsModel get_model() {
    // Built as an owning wrapper, unlike the other getters here, so the returned ref_IPhysicsModel
    // is responsible for its native object.
    ref_IPhysicsModel ret = new ref_IPhysicsModel(LivePINVOKE.PhyObject_get_model(swigCPtr), true);
    return ret;
  }

  public void change_model(ref_IPhysicsModel mod) {
    LivePINVOKE.PhyObject_change_model(swigCPtr, ref_IPhysicsModel.getCPtr(mod));
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
  }

  public void set_linear_velocity(Float3 v) {
    LivePINVOKE.PhyObject_set_linear_velocity(swigCPtr, v);
  }

  public void set_angular_velocity(Float3 v) {
    LivePINVOKE.PhyObject_set_angular_velocity(swigCPtr, v);
  }

  public void add_force(Float3 v) {
    LivePINVOKE.PhyObject_add_force(swigCPtr, v);
  }

  public void add_force_at_pos(Float3 f, Float3 pos) {
    LivePINVOKE.PhyObject_add_force_at_pos(swigCPtr, f, pos);
  }

  public void add_torque(Float3 v) {
    LivePINVOKE.PhyObject_add_torque(swigCPtr, v);
  }

  public Float3 get_linear_velocity() {
    return LivePINVOKE.PhyObject_get_linear_velocity(swigCPtr);
  }

  public Float3 get_angular_velocity() {
    return LivePINVOKE.PhyObject_get_angular_velocity(swigCPtr);
  }

  public void set_enabled(bool arg0) {
    LivePINVOKE.PhyObject_set_enabled(swigCPtr, arg0);
  }

  public void set_collision_response(bool arg0) {
    LivePINVOKE.PhyObject_set_collision_response(swigCPtr, arg0);
  }

  public bool get_collision_response() {
    bool ret = LivePINVOKE.PhyObject_get_collision_response(swigCPtr);
    return ret;
  }

}

}
namespace Engine {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class PhysicsMaterial : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PhysicsMaterial(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PhysicsMaterial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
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

  /// <summary>
  /// Same lookup as Node.get_property but without a node argument, and the error message names no
  /// object.
  /// </summary>
  public T get_property<T>(string key)
  {
    var result = Live.get_property_internal(key, typeof(T), get_properties());

    if (result == null)
    {
      throw new KeyNotFoundException(string.Format(@"Unable to get property {0} from PhysicsMaterial. Either it doesn't exist or you have specified wrong type.", key));
    }

    return (T) result;
  }

  private NodeProperties get_properties() {
    // Non-owning; a fresh wrapper is made on each call.
    NodeProperties ret = new NodeProperties(LivePINVOKE.PhysicsMaterial_get_properties(swigCPtr), false);
    return ret;
  }

  public float get_dynamic_friction() {
    float ret = LivePINVOKE.PhysicsMaterial_get_dynamic_friction(swigCPtr);
    return ret;
  }

  public float get_static_friction() {
    float ret = LivePINVOKE.PhysicsMaterial_get_static_friction(swigCPtr);
    return ret;
  }

  public float get_restitution() {
    float ret = LivePINVOKE.PhysicsMaterial_get_restitution(swigCPtr);
    return ret;
  }

}

}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque holder for a native pointer with no managed API: no disposal, only passing through
/// getCPtr.
/// </summary>
public class SWIGTYPE_p_IPhysicsModel {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IPhysicsModel(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Zero handle with no wrapper target, for subclasses that start without a native pointer.
  /// </summary>
  protected SWIGTYPE_p_IPhysicsModel() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IPhysicsModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque token returned by reposition_node_local and reposition_node_world and handed back to
/// end_node_reposition.
/// </summary>
public class SWIGTYPE_p_NodeReposition {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_NodeReposition(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_NodeReposition() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_NodeReposition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same opaque holder pattern as SWIGTYPE_p_IPhysicsModel.
/// </summary>
public class SWIGTYPE_p_ScriptedContactNotification {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ScriptedContactNotification(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ScriptedContactNotification() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ScriptedContactNotification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same opaque holder pattern as SWIGTYPE_p_IPhysicsModel.
/// </summary>
public class SWIGTYPE_p_ScriptedGhostNotification {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ScriptedGhostNotification(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ScriptedGhostNotification() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ScriptedGhostNotification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same opaque holder pattern as SWIGTYPE_p_IPhysicsModel.
/// </summary>
public class SWIGTYPE_p_ScriptedProximityNotification {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ScriptedProximityNotification(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ScriptedProximityNotification() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ScriptedProximityNotification obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque void pointer; get_subnodes reads its handle to reach the raw array data for Marshal.Copy.
/// </summary>
public class SWIGTYPE_p_void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
