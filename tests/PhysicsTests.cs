/*
 * Drives scene queries, bodies, joints, notifications and repositioning on nodes placed with at(x,
 * y, z), then reads the results after Host.update(dt), which advances physics, timers and moves by
 * dt seconds. The ray that stops at x 4 in front of a node at x 5 shows that each node reaches 1
 * unit from its origin. Calls whose effect nothing reads back are checked against Host.trace.
 */
using System;
using System.Collections.Generic;
using Engine;
using Xunit;
using static Probe;

public class PhysicsTests
{
  static Node put(Node parent, string name, float x, float y, float z)
  {
    Node n = Host.add(parent, NodeType.NODE, name);
    n.set_local_matrix(at(x, y, z));
    return n;
  }

  static string[] names(TraceResult[] hits)
  {
    return Array.ConvertAll(hits, h => h.hit_node.name);
  }

  [Fact]
  public void QueriesFindSpheresNearestFirst()
  {
    Probe probe = Probe.on(NodeType.NODE);
    Scene scene = probe.get_scene();
    Node root = scene.root_node;
    Node a = put(root, "a", 5, 0, 0);
    put(root, "b", 10, 0, 0).set_tag("far");
    put(root, "c", 0, 7, 0);
    Host.set_material(a, 0.5f, 0.7f, 0.2f);
    Host.set_material_property(a, "sound", "clang");
    Float3 origin = new Float3(0, 0, 0), right = new Float3(1, 0, 0);

    // The ray along +x reaches a at x 5 and b at x 10, nearest first; c at y 7 is off its line.
    Assert.True(scene.cast_ray(origin, right, 20, out TraceResult[] hits));
    Assert.Equal(new[] { "a", "b" }, names(hits));
    // a's surface is 1 short of its centre, so the hit is at x 4, depth 4, with the normal facing
    // back along the ray.
    Assert.Equal("4 0 0|-1 0 0|4", hits[0].pos + "|" + hits[0].normal + "|" + hits[0].depth);
    PhysicsMaterial material = hits[0].material;
    Assert.Equal(new[] { 0.5f, 0.7f, 0.2f }, new[] { material.get_dynamic_friction(), material.get_static_friction(), material.get_restitution() });
    Assert.Equal("clang", material.get_property<string>("sound"));
    Assert.Throws<KeyNotFoundException>(() => material.get_property<string>("colour"));

    Assert.True(scene.cast_ray(origin, right, 20, out TraceResult nearest) && nearest.hit_node.name == "a");
    // 3.9 stops short of a's surface at 4.
    Assert.False(scene.cast_ray(origin, right, 3.9f, out nearest));
    Assert.False(scene.cast_ray(origin, new Float3(0, 0, 1), 100, out hits));
    // A miss still gives an empty array, not null.
    Assert.Empty(hits);
    Assert.True(scene.cast_ray(origin, right, 20, "far", null, out hits) && names(hits).Length == 1);
    // An empty tag matches any node and the node argument is left out, so a is skipped and b is
    // nearest.
    Assert.True(scene.cast_ray(origin, right, 20, "", a, out nearest) && nearest.hit_node.name == "b");
    Assert.Throws<ArgumentNullException>(() => scene.cast_ray(origin, right, 20, null, null, out hits));

    var model = new ref_IPhysicsModel();
    // At y 1.5 a bare ray would pass 1.5 from the centres and miss, so these hits come from the
    // shape's own size.
    Assert.True(scene.cast_shape(model, at(0, 1.5f, 0), at(20, 1.5f, 0), "", null, out hits));
    Assert.Equal(new[] { "a", "b" }, names(hits));
    Assert.True(scene.cast_shape(model, at(0, 1.5f, 0), at(20, 1.5f, 0), "far", null, out nearest) && nearest.hit_node.name == "b");
    Assert.Throws<ArgumentNullException>(() => scene.cast_shape(null, at(0, 0, 0), at(1, 0, 0), "", null, out nearest));

    Assert.True(scene.test_collisions(model, at(5, 1, 0), "", null, out hits) && names(hits).Length == 1);
    // At (5, 1, 0) the model overlaps only a, and the normal points from a toward it.
    Assert.Equal("a|0 1 0", hits[0].hit_node.name + "|" + hits[0].normal);
    // At x 6 only a is within reach, and a is excluded.
    Assert.False(scene.test_collisions(model, at(6, 0, 0), "", a, out nearest));

    // Within 6 of the origin lie the probe at 0 and a at 5; c at 7 and b at 10 are out.
    Assert.Equal(new[] { "probe", "a" }, Array.ConvertAll(scene.find_nodes(origin, 6, ""), n => n.name));
    Assert.Equal(new[] { "b" }, Array.ConvertAll(scene.find_nodes(origin, 20, "far"), n => n.name));
    Assert.Throws<ArgumentNullException>(() => scene.find_nodes(origin, 6, null));
  }

  [Fact]
  public void BodiesMoveByForcesAndVelocityWhenDynamic()
  {
    Node node = Probe.on(NodeType.NODE).get_node();
    PhyObject body = node.get_physical();
    body.set_linear_velocity(new Float3(1, 0, 0));
    // The body starts Static, so the velocity moves nothing.
    Host.update(1);
    Assert.Equal(0f, node.get_world_matrix().getTranslation().x);

    Assert.Equal(Engine.MotionMode.T.Static, body.get_motion_mode());
    body.change_motion_mode(Engine.MotionMode.T.Dynamic);
    body.add_force(new Float3(0, 2, 0));
    Host.update(1);
    // The velocity set while static is kept: force (0, 2, 0) for 1 second adds 2 to y, giving (1,
    // 2, 0), and the position advances by it.
    Assert.Equal("1 2 0", node.get_world_matrix().getTranslation().ToString());
    Assert.Equal("1 2 0", body.get_linear_velocity().ToString());

    body.add_force_at_pos(new Float3(0, 1, 0), node.get_world_matrix().getTranslation() + new Float3(1, 0, 0));
    body.add_torque(new Float3(0, 0, 1));
    Host.update(1);
    // The force adds 1 to y; applied 1 unit along x it also gives torque (1, 0, 0) × (0, 1, 0) =
    // (0, 0, 1), which add_torque doubles to 2.
    Assert.Equal("1 3 0|0 0 2", body.get_linear_velocity() + "|" + body.get_angular_velocity());
    node.set_local_matrix(at(1, 0, 0));
    body.set_linear_velocity(new Float3(0, 0, 0));
    body.set_angular_velocity(new Float3(0, 0, (float)Math.PI / 2));
    Host.update(1);
    // A quarter turn per second about z for 1 second turns the x axis onto y.
    Assert.Equal(1f, node.get_world_matrix().getColumn(0).y, 4);

    body.set_enabled(false);
    body.set_linear_velocity(new Float3(5, 0, 0));
    Host.update(1);
    // A disabled body ignores its velocity, so x stays 1.
    Assert.Equal(1f, node.get_world_matrix().getTranslation().x);
  }

  [Fact]
  public void BodiesLeaveQueriesWhenDisabledOrWithoutResponse()
  {
    Scene scene = Probe.on(NodeType.NODE).get_scene();
    Node a = put(scene.root_node, "a", 5, 0, 0);
    PhyObject body = a.get_physical();
    Assert.True(body.get_collision_response());
    body.set_collision_response(false);
    Assert.False(body.get_collision_response());
    // Without collision response the body is left out of find_nodes, even at its own centre.
    Assert.Empty(scene.find_nodes(new Float3(5, 0, 0), 1, ""));
    body.set_collision_response(true);
    body.set_enabled(false);
    // Response is back on, but the disabled body is still missed.
    Assert.False(scene.cast_ray(new Float3(0, 0, 0), new Float3(1, 0, 0), 9, out TraceResult hit));
  }

  [Fact]
  public void BodyScaleAndModel()
  {
    Node node = Probe.on(NodeType.NODE).get_node();
    Node other = put(node.get_parent(), "other", 0, 0, 0);
    node.set_local_matrix(new Float4x3(Float3x3.fromAngleY(1) * 2.0f, new Float3(1, 1, 1)));
    Assert.Equal(2f, node.get_physical().get_scaling_factor(), 5);

    other.get_physical().change_model(node.get_physical().get_model());
    // change_model is traced with the receiving node first, then the node whose model it took.
    Assert.Equal("PhyObject_change_model other probe\n", Host.trace());
    Assert.Throws<ArgumentNullException>(() => other.get_physical().change_model(null));
  }

  [Fact]
  public void JointsJoinTwoBodiesUntilRemoved()
  {
    Node a = Probe.on(NodeType.NODE, "a").get_node();
    Node b = put(a.get_parent(), "b", 2, 0, 0);
    // Clears the trace so the joint calls are read alone.
    Host.trace();
    var joint = new Joint(Engine.JointType.T.Hinge, a, b, at(1, 0, 0), true);
    Assert.Equal("a-b", joint.name);
    Assert.Equal("a-b", b.get_physical().find_attached_joint("a-b").name);
    // The name follows node order, so "b-a" finds nothing.
    Assert.Null(a.get_physical().find_attached_joint("b-a"));
    Assert.Throws<ArgumentNullException>(() => a.get_physical().find_attached_joint(null));

    joint.set_linear_limit(0, -1, 1);
    joint.set_angular_limit(1, -0.5f, 0.5f);
    joint.set_linear_motor(2, 3, 4);
    joint.set_angular_motor(0, 5, 6);
    joint.set_breakable(true, 100);
    joint.update_pivot(at(0, 1, 0), false, true);
    joint.remove();
    Assert.Null(a.get_physical().find_attached_joint("a-b"));
    // Hinge traces as 5; a matrix traces as three rows of four, translation last in each, so at(1,
    // 0, 0) gives 1 0 0 1 0 1 0 0 0 0 1 0; bools trace as 1 and 0. The split ends with an empty
    // entry since each line ends in a newline.
    Assert.Equal(new[] {
      "new_Joint a-b 5 1 0 0 1 0 1 0 0 0 0 1 0 1",
      "Joint_set_linear_limit a-b 0 -1 1", "Joint_set_angular_limit a-b 1 -0.5 0.5",
      "Joint_set_linear_motor a-b 2 3 4", "Joint_set_angular_motor a-b 0 5 6",
      "Joint_set_breakable a-b 1 100", "Joint_update_pivot a-b 1 0 0 0 0 1 0 1 0 0 1 0 0 1",
      "Joint_remove a-b", "" }, Host.trace().Split('\n'));

    var controller = new DynamicCharacterController(b);
    controller.set_rotation(Float3x3.fromAngleZ((float)Math.PI / 2));
    controller.set_floor(a);
    // set_rotation turns b's x axis onto y while b stays at x 2.
    Assert.Equal(1f, b.get_world_matrix().getColumn(0).y, 5);
    Assert.Equal(2f, b.get_world_matrix().getTranslation().x);
    Assert.Equal("DynamicCharacterController_set_floor b a\n", Host.trace());
  }

  [Fact]
  public void TimeNotificationFiresOnceWhenDueAndNotAfterUnregistering()
  {
    Probe probe = Probe.on(NodeType.NODE);
    Scene scene = probe.get_scene();
    int fired = 0, dropped = 0;
    // Due at 1: 0.6 has not reached it and 1.2 has; it fires once only, so the later update
    // changes nothing.
    scene.register_time_notification(1, probe, () => fired++);
    TimeNotification late = scene.register_time_notification(1.5f, probe, () => dropped++);
    Host.update(0.6f);
    Assert.Equal(0, fired);
    Host.update(0.6f);
    // At 1.2 the 1.5 notification is not yet due, so unregistering it here keeps it from firing.
    scene.unregister_time_notification(late);
    Host.update(1);
    Assert.Equal(1, fired);
    Assert.Equal(0, dropped);

    scene.register_time_notification(0, probe, () => { throw new InvalidOperationException("from a callback"); });
    // A notification due at 0 fires on the next update, and Host.update rethrows its exception.
    Assert.Throws<InvalidOperationException>(() => Host.update(0));
  }

  [Fact]
  public void ProximityGhostAndContactFireOnEnterAndLeave()
  {
    Probe probe = Probe.on(NodeType.NODE);
    Scene scene = probe.get_scene();
    Node self = probe.get_node();
    Node mover = put(scene.root_node, "mover", 10, 0, 0);
    mover.set_tag("player");
    put(scene.root_node, "bystander", 3, 0, 0);
    var log = new List<string>();
    // Enter and leave callbacks for nodes tagged "player" within 5; the next one matches any tag
    // but has no leave callback.
    var near = scene.register_proximity_notification(self, 5, "player", self, n => log.Add("near " + n.name), n => log.Add("far " + n.name));
    scene.register_proximity_notification(self, 5, "", self, n => log.Add("any " + n.name));
    var ghost = scene.register_ghost_notification(self, n => log.Add("in " + n.name), self, n => log.Add("out " + n.name));
    scene.register_ghost_notification(self, n => log.Add("in2 " + n.name), self);
    scene.register_contact_notification(self, 2, self, (n, speed) => log.Add("hit " + n.name + " " + speed));
    Assert.Throws<ArgumentNullException>(() => scene.register_proximity_notification(self, 5, null, self, n => log.Add("never")));

    Host.update(0);
    // Only the bystander at x 3 is within 5, and it is not tagged "player".
    Assert.Equal(new[] { "any bystander" }, log);
    log.Clear();
    mover.get_physical().change_motion_mode(Engine.MotionMode.T.Dynamic);
    mover.get_physical().set_linear_velocity(new Float3(-3, 0, 0));
    // At −3 for 2 seconds mover goes from x 10 to 4, inside 5; the log lists callbacks in
    // registration order.
    Host.update(2);
    Assert.Equal(new[] { "near mover", "any mover" }, log);
    log.Clear();
    Host.update(1);
    // At x 1 mover overlaps the node, so both ghosts report it, and the contact at speed 3 passes
    // the threshold 2.
    Assert.Equal(new[] { "in mover", "in2 mover", "hit mover 3" }, log);
    log.Clear();
    mover.get_physical().set_linear_velocity(new Float3(23, 0, 0));
    // At 23 for 1 second it reaches x 24, so the leave callbacks fire; those registered without
    // one stay quiet.
    Host.update(1);
    Assert.Equal(new[] { "far mover", "out mover" }, log);
    log.Clear();
    scene.unregister_proximity_notification(near);
    scene.unregister_ghost_notification(ghost);
    mover.get_physical().set_linear_velocity(new Float3(-20, 0, 0));
    // Back at x 4 only the any-tag proximity fires; the remaining ghost stays quiet because mover
    // no longer overlaps.
    Host.update(1);
    Assert.Equal(new[] { "any mover" }, log);
  }

  [Fact]
  public void RepositionMovesOverTimeAndCallsBackAtTheEnd()
  {
    Probe probe = Probe.on(NodeType.NODE);
    Node parent = probe.get_node();
    parent.set_local_matrix(at(100, 0, 0));
    Node child = put(parent, "child", 0, 0, 0);
    int done = 0;
    child.reposition_node_local(2, at(4, 0, 0), probe, () => done++);
    Host.update(1);
    // The move is linear in time: after 1 of 2 seconds, x is 2 of 4.
    Assert.Equal(2f, child.get_local_matrix().getTranslation().x);
    Host.update(1);
    Assert.Equal(4f, child.get_local_matrix().getTranslation().x);
    Assert.Equal(1, done);

    child.reposition_node_world(1, at(110, 0, 0), probe, () => done++);
    Host.update(1);
    // World x 110 under a parent at 100 is local x 10; the callback has now run twice.
    Assert.Equal("10 0 0|2", child.get_local_matrix().getTranslation() + "|" + done);

    var move = child.reposition_node_local(2, at(0, 0, 0), probe, () => done++);
    Host.update(1);
    child.end_node_reposition(move);
    Host.update(1);
    // After 1 of 2 seconds from 10 toward 0 the child is at 5; ending the move leaves it there and
    // skips its callback.
    Assert.Equal("5 0 0|2", child.get_local_matrix().getTranslation() + "|" + done);
  }
}
