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

  /// <summary>
  /// Resets the world to one scene with a root node, and registers the editor's internal calls.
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
}
