/*
 * Wraps a native sound emitter that is also a Node. The internal constructor upcasts the native
 * pointer for the Node base and keeps the original pointer for emitter calls. The public
 * constructors create a native emitter under parent, with a local matrix, a Sound and Params, and
 * take ownership of it. Params is marshaled by value as a sequential struct, so its field order
 * and sizes decide what native code reads.
 */
using System;
using System.Runtime.InteropServices;
namespace Engine {
public class SoundEmitter : Node {
  /// <summary>
  /// Emitter pointer for this class's calls. The base Node holds the upcast pointer, and
  /// swigCMemOwn is inherited from it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the Node base, and the raw emitter pointer stays here.
  /// </summary>
  internal SoundEmitter(IntPtr cPtr, bool cMemoryOwn) : base(LivePINVOKE.SoundEmitter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SoundEmitter(Node parent, Float4x3 local_mtx, Sound sound, SoundEmitter.Params arg3, string name) : this(LivePINVOKE.new_SoundEmitter__SWIG_0(Node.getCPtr(parent), local_mtx, Sound.getCPtr(sound), arg3, name), true) {
    // Raises a native error recorded during construction as a managed exception.
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
  }

  public SoundEmitter(Node parent, Float4x3 local_mtx, Sound sound, SoundEmitter.Params arg3) : this(LivePINVOKE.new_SoundEmitter__SWIG_1(Node.getCPtr(parent), local_mtx, Sound.getCPtr(sound), arg3), true) {
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
  }

  internal static HandleRef getCPtr(SoundEmitter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears this class's handle under the lock, then calls base.Dispose to release the Node part.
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

  public void set_params(Sound s, SoundEmitter.Params p) {
    // A null Sound reaches native code as a null pointer.
    LivePINVOKE.SoundEmitter_set_params(swigCPtr, Sound.getCPtr(s), p);
    if (LivePINVOKE.SWIGPendingException.Pending) throw LivePINVOKE.SWIGPendingException.Retrieve();
  }

  public void play(float time_shift) {
    // time_shift is forwarded to native code; the parameterless play uses a separate entry point.
    LivePINVOKE.SoundEmitter_play__SWIG_0(swigCPtr, time_shift);
  }

  public void play() {
    LivePINVOKE.SoundEmitter_play__SWIG_1(swigCPtr);
  }

  public void pause(bool arg0) {
    LivePINVOKE.SoundEmitter_pause(swigCPtr, arg0);
  }

  public void stop() {
    LivePINVOKE.SoundEmitter_stop(swigCPtr);
  }

  /// <summary>
  /// Sequential layout keeps the fields in declaration order when marshaled. The private fields
  /// still take their slots, so adding, removing or reordering any field changes the layout native
  /// code reads.
  /// </summary>
  [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
  public class Params {
    public float volume = 1.0f;
    /// <summary>
    /// U1 marshals each bool as one byte instead of the default four-byte BOOL.
    /// </summary>
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool sound3d = true;
    /// <summary>
    /// The default near range is 10 and the default far range is 100.
    /// </summary>
    public float range_near = 10.0f;
    public float range_far = 100.0f;
    public Voice.AttenuationFunction att_func = Voice.AttenuationFunction.RANGE_LOG;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool doppler = true;
    public float doppler_boost = 1.0f;
    public Voice.ChannelMapping playback_mode = Voice.ChannelMapping.NONE;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool loop = true;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    private bool use_pitch = false;
    private int pitch_modulation = 0;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    private bool use_volume = false;
    private int volume_modulation = 0;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    private bool use_eq = false;
    private int equalizer = 0;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    private bool use_cone = false;
    private int cone = 0;
    public Params() {}
  }
}
}
