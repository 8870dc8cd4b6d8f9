using System.Collections.Generic;
using Engine;

/// <summary>
/// A game script as the tests attach it: it records what reaches it.
/// </summary>
public class Probe : NodeScript
{
  [NodeProperty] public float speed;
  [NodeProperty] public string label;
  [NodeProperty] public Float3 offset;
  [NodeProperty] public int wrong_type;
  public float unmarked;
  public List<string> log = new List<string>();

  public void ping() { log.Add("ping"); }
  public void hit(object what) { log.Add("hit " + what); }
  public void add(int a, int b) { log.Add("add " + (a + b)); }

  /// <summary>
  /// Starts a new world with a node of the given type under the root, and this script on it.
  /// </summary>
  public static Probe on(NodeType type, string name = "probe")
  {
    Node root = Host.start();
    return Host.attach(Host.add(root, type, name), new Probe());
  }

  /// <summary>
  /// A matrix that only moves.
  /// </summary>
  public static Float4x3 at(float x, float y, float z)
  {
    Float4x3 m = Float4x3.identity();
    m.setTranslation(new Float3(x, y, z));
    return m;
  }
}
