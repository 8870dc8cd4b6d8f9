/*
 * Exercises the engine's scene API through the Probe script, building each world with Host.start
 * or Probe.on and adding nodes with Host.add. Tests then check what nodes, scripts and scenes
 * report back: message dispatch to script methods, filling of marked script fields from node
 * properties, name and path lookup, reparenting, per-type node wrappers, matrix composition, tags,
 * typed properties and spawning.
 */
using System;
using System.Collections.Generic;
using Engine;
using Xunit;
using static Probe;

public class SceneTests
{
  [Fact]
  public void ScriptReachesItsNodeSceneAndMessages()
  {
    // Probe.on adds a MESH node named "probe" under the root, so the node comes back as a Mesh and
    // its script is the probe itself.
    Probe probe = Probe.on(NodeType.MESH);
    Node node = probe.get_node();
    Assert.IsType<Mesh>(node);
    Assert.Equal("probe", node.name);
    Assert.Same(probe, node.script);
    Assert.Equal("root", probe.get_scene().root_node.name);
    Assert.Equal(probe.get_scene().root_node, node.env.root_node);

    // send_message dispatches by method name with the given arguments, so "add" with 2 and 3 logs
    // "add 5", and the log keeps the call order.
    node.send_message("ping");
    node.send_message("hit", 5);
    node.send_message("add", 2, 3);
    Assert.Equal(new[] { "ping", "hit 5", "add 5" }, probe.log);
    // The root carries no script, so sending it a message must complete without throwing.
    Assert.Null(node.get_parent().script);
    node.get_parent().send_message("ping");
  }

  [Fact]
  public void NodePropertyFieldsTakeTheNodesPropertiesOfTheirNameAndType()
  {
    Node root = Host.start();
    Node node = Host.add(root, NodeType.NODE, "n");
    node.set_property("speed", 2.5f);
    node.set_property("label", "fast");
    node.set_property("offset", new Float3(1, 2, 3));
    // "wrong_type" holds a string but the field is an int, and "unmarked" lacks the attribute, so
    // both fields keep their default of 0.
    node.set_property("wrong_type", "not an int");
    node.set_property("unmarked", 7f);
    // The properties are set before attaching and the fields are read right after, so their values
    // are copied in during attach.
    Probe probe = Host.attach(node, new Probe());
    Assert.Equal(2.5f, probe.speed);
    Assert.Equal("fast", probe.label);
    Assert.Equal(2f, probe.offset.y);
    Assert.Equal(0, probe.wrong_type);
    Assert.Equal(0f, probe.unmarked);
  }

  [Fact]
  public void SceneGraphNavigatesAndChanges()
  {
    Node root = Probe.on(NodeType.NODE, "a").get_scene().root_node;
    Node a = root.find_subnode("a");
    Node b = Host.add(a, NodeType.NODE, "b");
    Node c = Host.add(b, NodeType.NODE, "c");
    // A second "c" directly under root tells apart one-level, recursive and path lookups.
    Host.add(root, NodeType.NODE, "c");

    Assert.Equal("a/b/c", a.name + "/" + c.get_parent().name + "/" + c.ToString());
    // find_subnode looks only at direct children, so "b", which sits under "a", is not found from
    // root.
    Assert.Null(root.find_subnode("b"));
    Assert.Equal(b, a.find_subnode_recursive("c").get_parent());
    Assert.Equal(c, root.lookup_node("a/b/c"));
    // lookup_node follows the path segment by segment, and "a/c" fails because c sits under b, not
    // under a.
    Assert.Null(root.lookup_node("a/c"));
    Assert.True(c.equals(root.lookup_node("a/b/c")) && c.Equals(a.find_subnode_recursive("c")));
    Assert.False(c == b || c.equals(b));

    // Reparenting appends c after b in a's child list, and removing b then leaves only c, which
    // has no children.
    c.change_parent(a);
    Assert.Equal(new[] { "b", "c" }, Array.ConvertAll(a.get_subnodes(), n => n.name));
    b.remove();
    Assert.Equal(new[] { "c" }, Array.ConvertAll(a.get_subnodes(), n => n.name));
    Assert.Empty(c.get_subnodes());
  }

  [Fact]
  public void NodesAreWrappedByTheirType()
  {
    Node root = Host.start();
    var kinds = new Dictionary<NodeType, Type> {
      { NodeType.NODE, typeof(Node) }, { NodeType.MESH, typeof(Mesh) }, { NodeType.LIGHT, typeof(Light) },
      { NodeType.CAMERA, typeof(Camera) }, { NodeType.PARTICLE_EMITTER, typeof(ParticleEmitter) },
      { NodeType.SOUND_EMITTER, typeof(SoundEmitter) } };
    foreach (var kind in kinds)
      Host.add(root, kind.Key, kind.Key.ToString());
    foreach (Node n in root.get_subnodes()) {
      // Each subnode's wrapper class must match its node type, and its name must be the one given
      // at creation.
      Assert.Equal(kinds[Live.get_node_type(n)], n.GetType());
      Assert.Equal(Live.get_node_type(n).ToString(), n.name);
    }
  }

  [Fact]
  public void WorldMatrixFollowsAMovedAndTurnedParent()
  {
    Node parent = Probe.on(NodeType.NODE).get_node();
    Node child = Host.add(parent, NodeType.NODE, "child");
    child.set_local_matrix(at(1, 0, 0));
    // The parent is turned 90 degrees about Z and moved to (10,0,0), so the child's local (1,0,0)
    // turns to (0,1,0) and lands at world (10,1,0).
    parent.set_local_matrix(new Float4x3(Float3x3.fromAngleZ((float)Math.PI / 2), new Float3(10, 0, 0)));
    Float3 p = child.get_world_matrix().getTranslation();
    Assert.Equal(10f, p.x, 4);
    Assert.Equal(1f, p.y, 4);

    child.set_world_matrix(at(10, 0, 5));
    Float3 local = child.get_local_matrix().getTranslation();
    // World (10,0,5) minus the parent's position is (0,0,5), which the Z turn leaves unchanged, so
    // the local position is (0,0,5); x and y are rounded to absorb float error.
    Assert.Equal(new[] { 0f, 0f, 5f }, new[] { (float)Math.Round(local.x, 4), (float)Math.Round(local.y, 4), local.z });
    Assert.Equal(5f, child.get_world_matrix().getTranslation().z, 4);
  }

  [Fact]
  public void TagsAreSetReadAndCleared()
  {
    Node node = Probe.on(NodeType.NODE).get_node();
    node.set_tag("enemy");
    node.set_tag("loud");
    Assert.True(node.get_tag("enemy") && node.get_tag("loud"));
    node.clear_tag("enemy");
    Assert.False(node.get_tag("enemy"));
    Assert.True(node.get_tag("loud"));

    // Each tag call rejects a null name and leaves the existing tags as they were.
    Assert.Throws<ArgumentNullException>(() => node.set_tag(null));
    Assert.Throws<ArgumentNullException>(() => node.get_tag(null));
    Assert.Throws<ArgumentNullException>(() => node.clear_tag(null));
    Assert.False(node.get_tag("enemy"));
  }

  [Fact]
  public void PropertiesKeepTheirValueAndType()
  {
    Node node = Probe.on(NodeType.NODE).get_node();
    node.set_property("speed", 1.5f);
    node.set_property("label", "x");
    node.set_property("at", new Float3(1, 2, 3));
    node.set_property("label", "y");
    Assert.Equal(1.5f, node.get_property<float>("speed"));
    Assert.Equal("y", node.get_property<string>("label"));
    Assert.Equal(3f, node.get_property<Float3>("at").z);

    Assert.Throws<KeyNotFoundException>(() => node.get_property<float>("missing"));
    // A read must match both the name and the stored type, so "speed", stored as a float, throws
    // when read as an int.
    Assert.Throws<KeyNotFoundException>(() => node.get_property<int>("speed"));
    Assert.Throws<ArgumentNullException>(() => node.set_property<float>(null, 1f));
  }

  [Fact]
  public void SpawnMakesANodeUnderTheParent()
  {
    Probe probe = Probe.on(NodeType.NODE);
    Scene scene = probe.get_scene();
    Node parent = probe.get_node();
    Node named = scene.spawn(parent, "crate.scene", "crate", at(1, 2, 3));
    Node plain = scene.spawn(parent, "barrel.scene", "barrel");
    // Without a name, the spawned node takes the scene file's name; without a matrix, it sits at
    // the origin.
    Node unnamed = scene.spawn(parent, "lamp.scene");

    Assert.Equal(new[] { "crate", "barrel", "lamp.scene" }, Array.ConvertAll(parent.get_subnodes(), n => n.name));
    Assert.Equal(2f, named.get_local_matrix().getTranslation().y);
    Assert.Equal(0f, plain.get_world_matrix().getTranslation().x);
    Assert.Equal(parent, unnamed.get_parent());
  }
}
