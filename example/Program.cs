// The example host: plays the engine's part through the stand-in (stubs/) for one short script.
using System;
using Engine;

/// <summary>
/// A game script: it walks its node toward what is tagged "target".
/// </summary>
public class Walker : NodeScript
{
  /// <summary>
  /// Main sets this to 2 with hero.set_property("speed", 2.0f), so start moves the hero 2 units
  /// along x.
  /// </summary>
  [NodeProperty] public float speed;

  public void start()
  {
    Node node = get_node();
    Float4x3 m = node.get_world_matrix();
    m.setTranslation(m.getTranslation() + new Float3(speed, 0, 0));
    node.set_world_matrix(m);
    Console.WriteLine("script: moved to " + node.get_world_matrix().getTranslation());

    TraceResult hit;
    // The ray starts at the moved position, runs 100 along +x, keeps only nodes tagged "target"
    // and leaves out node itself; the crate at x 10 is the hit.
    if (get_scene().cast_ray(m.getTranslation(), new Float3(1, 0, 0), 100, "target", node, out hit))
      Console.WriteLine("script: ray hit " + hit.hit_node.name + " at " + hit.pos + ", " + hit.depth + " away");

    get_scene().register_time_notification(0.5f, this, () => Console.WriteLine("script: half a second passed"));
    node.anim.set("walk", end_callback: () => Console.WriteLine("script: walk ended"));
  }

  public void update()
  {
    Console.WriteLine("script: W is " + (LowInput.KeyPressed(EKey.Key_W) ? "down" : "up"));
  }
}

static class Program
{
  static void Main()
  {
    Node root = Host.start();
    Node hero = Host.add(root, NodeType.MESH, "hero");
    Host.add(root, NodeType.LIGHT, "sun");
    Host.add(root, NodeType.CAMERA, "eye");
    Node crate = Host.add(root, NodeType.NODE, "crate");
    crate.set_tag("target");
    crate.set_local_matrix(new Float4x3(Float3x3.fromAngles(0, 0, 0), new Float3(10, 0, 0)));
    hero.set_property("speed", 2.0f);
    Host.declare_animation(hero, "walk", 0.75f);

    Host.attach(hero, new Walker());
    // send_message calls the script's method of that name, here Walker.start.
    hero.send_message("start");
    Console.Write("engine trace:\n" + Host.trace());
    for (int frame = 1; frame <= 4; frame++) {
      Console.WriteLine("-- frame " + frame);
      // W is set before each update, so update prints "up" in frames 1 and 2 and "down" in frames
      // 3 and 4.
      Host.set_key(EKey.Key_W, frame >= 3);
      // Four frames of 0.25 add up to 1 second, past both the 0.5 notification and the 0.75 walk.
      Host.update(0.25f);
      hero.send_message("update");
      Console.Write("engine trace:\n" + Host.trace());
    }
  }
}
