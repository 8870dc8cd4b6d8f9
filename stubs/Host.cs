// Stand-in for the engine (a host program that is not rebuilt): the host's managed part, which
// starts the stand-in library (libLive.so), adds the typed nodes that scene loading would make,
// attaches scripts, advances time, sets device state and reads the engine's trace.
using System;
using System.Runtime.InteropServices;
using Engine;

public static class Host
{
  [DllImport("Live")] static extern IntPtr host_start(IntPtr node_type);
  [DllImport("Live")] static extern IntPtr host_add_node(HandleRef parent, int type, string name);
  [DllImport("Live")] static extern void host_attach_script(HandleRef node, IntPtr script);
  [DllImport("Live")] static extern IntPtr host_update(float dt);
  [DllImport("Live")] static extern string host_trace();
  [DllImport("Live")] static extern void host_set_material(HandleRef node, float dynamic_friction, float static_friction, float restitution);
  [DllImport("Live")] static extern IntPtr host_material_properties(HandleRef node);
  [DllImport("Live")] static extern void host_declare_animation(HandleRef node, string name, float length);
  [DllImport("Live")] static extern void host_set_mouse(int i, float x, float y, float z, float w, int buttons);
  [DllImport("Live")] static extern void host_set_key(int code, bool down);
  [DllImport("Live")] static extern void host_set_pad(int pad, string state, int id, Float3 value);
  [DllImport("Live")] static extern void host_set_pad_orientation(int pad, Float4x3 orientation);
  [DllImport("Live")] static extern void host_set_camera(int camera, bool connected);
  [DllImport("Live")] static extern void host_set_mic(int mic, short[] samples, int count);
  [DllImport("Live")] static extern void host_set_gps(float latitude, float longitude, float height, float precision);

  /// <summary>
  /// Resets the world to one scene with a root node, and registers the editor's internal calls.
  /// Mono binds an internal call when it compiles the calling method, so a method that calls Editor has
  /// to be compiled after start() has run, as scripts are.
  /// </summary>
  public static Node start()
  {
    GCHandle type = GCHandle.Alloc(typeof(Node));
    try {
      return Node.make(host_start(GCHandle.ToIntPtr(type)), false);
    } finally {
      type.Free();
    }
  }

  public static Node add(Node parent, NodeType type, string name)
  {
    return Node.make(host_add_node(Node.getCPtr(parent), (int)type, name), false);
  }

  public static T attach<T>(Node node, T script) where T : NodeScript
  {
    host_attach_script(Node.getCPtr(node), GCHandle.ToIntPtr(GCHandle.Alloc(script)));
    return script;
  }

  /// <summary>
  /// Runs one frame; an exception that a script's callback threw comes out here.
  /// </summary>
  public static void update(float dt)
  {
    IntPtr error = host_update(dt);
    if (error != IntPtr.Zero) {
      GCHandle handle = GCHandle.FromIntPtr(error);
      Exception e = (Exception)handle.Target;
      handle.Free();
      throw e;
    }
  }

  /// <summary>
  /// The calls that changed what no API reads back, one a line, since the last read.
  /// </summary>
  public static string trace()
  {
    return host_trace();
  }

  public static void set_material(Node node, float dynamic_friction, float static_friction, float restitution)
  {
    host_set_material(Node.getCPtr(node), dynamic_friction, static_friction, restitution);
  }

  public static void set_material_property(Node node, string key, object value)
  {
    Live.set_property_internal(key, value, new NodeProperties(host_material_properties(Node.getCPtr(node)), false));
  }

  /// <summary>
  /// Gives the node an animation of that length, as loading its art would.
  /// </summary>
  public static void declare_animation(Node node, string name, float length)
  {
    host_declare_animation(Node.getCPtr(node), name, length);
  }

  // The devices: what the player does during the next frame.

  /// <summary>
  /// Mouse i's x, y, z and w axes, and its buttons as bits (left 1, right 2, middle 4).
  /// </summary>
  public static void set_mouse(int i, float x, float y, float z, float w, int buttons)
  {
    host_set_mouse(i, x, y, z, w, buttons);
  }

  public static void set_key(EKey key, bool down)
  {
    host_set_key((int)key, down);
  }

  public static void set_pad(int pad, EPadType type)
  {
    host_set_pad(pad, "type", (int)type, new Float3());
  }

  /// <summary>
  /// state is "button" (value.x), "analog" (x, y), "accelerometer", "gyro", "cursor" or
  /// "status", id the enum value of that state's slot.
  /// </summary>
  public static void set_pad(int pad, string state, int id, Float3 value)
  {
    host_set_pad(pad, state, id, value);
  }

  public static void set_pad(int pad, Float4x3 orientation)
  {
    host_set_pad_orientation(pad, orientation);
  }

  public static void set_camera(ECamera camera, bool connected)
  {
    host_set_camera((int)camera, connected);
  }

  /// <summary>
  /// Connects the microphone, with the samples that it will record.
  /// </summary>
  public static void set_mic(EMic mic, short[] samples)
  {
    host_set_mic((int)mic, samples, samples.Length);
  }

  public static void set_gps(float latitude, float longitude, float height, float precision)
  {
    host_set_gps(latitude, longitude, height, precision);
  }
}
