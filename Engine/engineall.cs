/*
 * Wraps native engine objects (camera, light, joint, character controller) as managed classes that
 * each hold a native pointer in a HandleRef and forward every call to LivePINVOKE. Derived
 * wrappers pass an upcast pointer to their base constructor and keep their own typed pointer, and
 * each Dispose clears its own handle before calling base.Dispose. Live moves arbitrary managed
 * objects across the native boundary as GCHandle pointers, and frees each handle on the managed
 * side once the call returns.
 */
namespace Engine {
    public class Camera : Node {
        private System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The base class receives the pointer converted by Camera_SWIGUpcast, while this class
        /// keeps the original pointer, so the same native object is reached through two HandleRefs
        /// that both keep this wrapper alive during calls.
        /// </summary>
        internal Camera(System.IntPtr cPtr, bool cMemoryOwn) : base(LivePINVOKE.Camera_SWIGUpcast(cPtr), cMemoryOwn) => swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);

        /// <summary>
        /// A null wrapper maps to a zero HandleRef, so native code receives a null pointer rather
        /// than this method throwing.
        /// </summary>
        internal static System.Runtime.InteropServices.HandleRef getCPtr(Camera obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// An owned wrapper clears swigCMemOwn before throwing, so a repeated Dispose takes the
        /// non-owning path; a non-owned wrapper zeroes its handle and then chains to Node.Dispose
        /// inside the same lock.
        /// </summary>
        public override void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        throw new System.MethodAccessException("C++ destructor does not have public access");
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        /// <summary>
        /// The value is passed to native code unchanged, with no conversion or range check on the
        /// managed side.
        /// </summary>
        public void set_fov(float fov_x_rad) {
            LivePINVOKE.Camera_set_fov(swigCPtr, fov_x_rad);
        }
    }

    public class DynamicCharacterController : Joint {
        private System.Runtime.InteropServices.HandleRef swigCPtr;

        internal DynamicCharacterController(System.IntPtr cPtr, bool cMemoryOwn) : base(LivePINVOKE.DynamicCharacterController_SWIGUpcast(cPtr), cMemoryOwn) => swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);

        /// <summary>
        /// Creates the native controller for the given node and marks the wrapper as owning it
        /// (cMemoryOwn is true); a null node is passed on as a null pointer by Node.getCPtr.
        /// </summary>
        public DynamicCharacterController(Node n) : this(LivePINVOKE.new_DynamicCharacterController(Node.getCPtr(n)), true) {
        }

        internal static System.Runtime.InteropServices.HandleRef getCPtr(DynamicCharacterController obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Same pattern as Camera.Dispose, but chaining to Joint.Dispose, which clears the
        /// Joint-level handle.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != System.IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        throw new System.MethodAccessException("C++ destructor does not have public access");
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public void set_rotation(Float3x3 matrix) {
            LivePINVOKE.DynamicCharacterController_set_rotation(swigCPtr, matrix);
        }

        /// <summary>
        /// Passing null sends a zero pointer to native code through Node.getCPtr.
        /// </summary>
        public void set_floor(Node n) {
            LivePINVOKE.DynamicCharacterController_set_floor(swigCPtr, Node.getCPtr(n));
        }
    }

    public class Joint : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Set only by the constructor and cleared by Dispose; derived classes read it in their own
        /// Dispose overrides.
        /// </summary>
        protected bool swigCMemOwn;

        internal Joint(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// The joint type enum is sent as its int value, and the pivot struct is passed directly to
        /// the native constructor.
        /// </summary>
        public Joint(Engine.JointType.T t, Engine.Node A, Engine.Node B, Engine.Float4x3 pivot, bool disable_collisions) : this(LivePINVOKE.new_Joint((int)t, Node.getCPtr(A), Node.getCPtr(B), pivot, disable_collisions), true) {
        }

        /// <summary>
        /// Read from native code on every access; nothing is cached here.
        /// </summary>
        public string name => LivePINVOKE.Joint_name_get(swigCPtr);

        internal static System.Runtime.InteropServices.HandleRef getCPtr(Joint obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Virtual so that derived Dispose overrides can clear their own handles first and then
        /// call this one.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != System.IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        throw new System.MethodAccessException("C++ destructor does not have public access");
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// The axis index and the lo/hi bounds are forwarded unchanged; no check is made here that
        /// lo is not above hi.
        /// </summary>
        public void set_linear_limit(int axis, float lo, float hi) {
            LivePINVOKE.Joint_set_linear_limit(swigCPtr, axis, lo, hi);
        }

        public void set_angular_limit(int axis, float lo, float hi) {
            LivePINVOKE.Joint_set_angular_limit(swigCPtr, axis, lo, hi);
        }

        public void set_linear_motor(int axis, float velocity, float impulse) {
            LivePINVOKE.Joint_set_linear_motor(swigCPtr, axis, velocity, impulse);
        }

        public void set_angular_motor(int axis, float velocity, float impulse) {
            LivePINVOKE.Joint_set_angular_motor(swigCPtr, axis, velocity, impulse);
        }

        public void set_breakable(bool breakable, float limit) {
            LivePINVOKE.Joint_set_breakable(swigCPtr, breakable, limit);
        }

        /// <summary>
        /// The two flags are forwarded to native code together with the pivot.
        /// </summary>
        public void update_pivot(Float4x3 pivot, bool update_A, bool update_B) {
            LivePINVOKE.Joint_update_pivot(swigCPtr, pivot, update_A, update_B);
        }

        /// <summary>
        /// Only calls the native remove; the managed handle and ownership flag stay as they are.
        /// </summary>
        public void remove() {
            LivePINVOKE.Joint_remove(swigCPtr);
        }

    }

    public class Light : Node {
        private System.Runtime.InteropServices.HandleRef swigCPtr;

        internal Light(System.IntPtr cPtr, bool cMemoryOwn) : base(LivePINVOKE.Light_SWIGUpcast(cPtr), cMemoryOwn) => swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);

        internal static System.Runtime.InteropServices.HandleRef getCPtr(Light obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Same pattern as Camera.Dispose, chaining to Node.Dispose.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != System.IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        throw new System.MethodAccessException("C++ destructor does not have public access");
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public void set_color(Float3 color) {
            LivePINVOKE.Light_set_color(swigCPtr, color);
        }

        public void set_visibility(bool visibility) {
            LivePINVOKE.Light_set_visibility(swigCPtr, visibility);
        }

        /// <summary>
        /// The string is marshalled by LivePINVOKE; a null url is passed as is.
        /// </summary>
        public void set_flare_url(string url) {
            LivePINVOKE.Light_set_flare_url(swigCPtr, url);
        }

        public void set_flare_color(Float3 color) {
            LivePINVOKE.Light_set_flare_color(swigCPtr, color);
        }
    }

    public class Live {
        /// <summary>
        /// The requested type travels to native code as a pinned GCHandle pointer. Native code
        /// returns either zero, giving null, or a pointer to a GCHandle holding the value, which is
        /// read and then freed here, so each returned handle must be new for this call.
        /// </summary>
        public static object get_property_internal(string key, object htype, NodeProperties properties, Node owner) {
            System.Runtime.InteropServices.GCHandle typeHandle = System.Runtime.InteropServices.GCHandle.Alloc(htype);
            try {
                System.IntPtr cPtr = LivePINVOKE.get_property_internal__SWIG_0(key, System.Runtime.InteropServices.GCHandle.ToIntPtr(typeHandle), NodeProperties.getCPtr(properties), Node.getCPtr(owner));
                if (cPtr == System.IntPtr.Zero) return null;
                System.Runtime.InteropServices.GCHandle valueHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(cPtr);
                object target = valueHandle.Target;
                valueHandle.Free();
                return target;
            } finally {
                typeHandle.Free();
            }
        }

        /// <summary>
        /// Same handle protocol as the overload above, without an owner node.
        /// </summary>
        public static object get_property_internal(string key, object htype, NodeProperties properties) {
            System.Runtime.InteropServices.GCHandle typeHandle = System.Runtime.InteropServices.GCHandle.Alloc(htype);
            try {
                System.IntPtr cPtr = LivePINVOKE.get_property_internal__SWIG_1(key, System.Runtime.InteropServices.GCHandle.ToIntPtr(typeHandle), NodeProperties.getCPtr(properties));
                if (cPtr == System.IntPtr.Zero) return null;
                System.Runtime.InteropServices.GCHandle valueHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(cPtr);
                object target = valueHandle.Target;
                valueHandle.Free();
                return target;
            } finally {
                typeHandle.Free();
            }
        }

        public static void set_property_internal(string key, object hvalue, NodeProperties properties) {
            // The handle is freed in the finally block right after the native call, so native code
            // may use this pointer only during the call and must copy anything it keeps.
            System.Runtime.InteropServices.GCHandle valueHandle = System.Runtime.InteropServices.GCHandle.Alloc(hvalue);
            try {
                LivePINVOKE.set_property_internal(key, System.Runtime.InteropServices.GCHandle.ToIntPtr(valueHandle), NodeProperties.getCPtr(properties));
                // A failure raised on the native side is stored as pending and rethrown here,
                // before the finally block frees the value handle.
                if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
            } finally {
                valueHandle.Free();
            }
        }

        public static Engine.NodeType get_node_type(Node node) {
            // The native int is cast straight to NodeType, with no check that it is a defined
            // member.
            return (Engine.NodeType)LivePINVOKE.get_node_type(Node.getCPtr(node));
        }
    }
}
