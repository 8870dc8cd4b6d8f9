/*
 * Drives the engine's media wrappers (meshes, lights, cameras, particle emitters, animation slots,
 * voices and sound emitters) from a scene set up with Probe.on and Host, then compares the calls
 * recorded by Host.trace against expected lines. Host.update advances time so that offsets and
 * animation callbacks can be checked after set intervals. The wav helper writes a real PCM file so
 * that sound lengths come from actual data.
 */
using System;
using System.IO;
using Engine;
using Xunit;
using static Probe;

public class MediaTests
{
  /// <summary>
  /// Trimming the trailing newline first keeps Split from adding an empty final entry, so the
  /// expected arrays list only real calls.
  /// </summary>
  static string[] lines()
  {
    return Host.trace().TrimEnd('\n').Split('\n');
  }

  [Fact]
  public void RenderNodesReachTheEngineWithTheirValues()
  {
    // Creating nodes adds nothing to the trace, since the expected list starts at set_mesh_url.
    Probe probe = Probe.on(NodeType.MESH, "body");
    Node root = probe.get_scene().root_node;
    var mesh = (Mesh)probe.get_node();
    var light = (Light)Host.add(root, NodeType.LIGHT, "sun");
    var camera = (Camera)Host.add(root, NodeType.CAMERA, "eye");
    Host.add(mesh, NodeType.NODE, "arm");
    mesh.set_mesh_url("body.mesh");
    mesh.set_material_url(1, "skin.mat");
    mesh.set_color(new Float4(1, 0.5f, 0, 1));
    mesh.set_visibility(false);
    light.set_color(new Float3(1, 1, 0.5f));
    light.set_visibility(true);
    light.set_flare_url("flare.png");
    light.set_flare_color(new Float3(0, 0, 1));
    camera.set_fov(1.5f);
    probe.get_scene().set_main_camera(camera);
    mesh.set_visibility_recursive(true);
    mesh.add_debug_vis();
    // Recursive visibility is recorded for body and then its child arm, while the light and
    // camera, which hang under the root rather than the mesh, do not appear; booleans are recorded
    // as 0 and 1.
    Assert.Equal(new[] {
      "Mesh_set_mesh_url body body.mesh", "Mesh_set_material_url body 1 skin.mat", "Mesh_set_color body 1 0.5 0 1",
      "Mesh_set_visibility body 0", "Light_set_color sun 1 1 0.5", "Light_set_visibility sun 1",
      "Light_set_flare_url sun flare.png", "Light_set_flare_color sun 0 0 1", "Camera_set_fov eye 1.5",
      "Scene_set_main_camera eye", "Node_set_visibility_recursive body 1", "Node_set_visibility_recursive arm 1",
      "Node_add_debug_vis body" }, lines());
  }

  [Fact]
  public void ParticleEmitterIsANodeUnderItsParent()
  {
    Node parent = Probe.on(NodeType.NODE).get_node();
    var sparks = new ParticleEmitter(parent, at(1, 2, 3), "sparks.particle");
    ParticleEmitter found = Assert.IsType<ParticleEmitter>(Assert.Single(parent.get_subnodes()));
    Assert.Equal(sparks, found);
    // The emitter's name is its particle url, and its local translation is the position passed at
    // construction.
    Assert.Equal("sparks.particle|1 2 3", found.name + "|" + found.get_local_matrix().getTranslation());
    found.start();
    found.stop();
    Assert.Equal(new[] { "ParticleEmitter_start sparks.particle", "ParticleEmitter_stop sparks.particle" }, lines());
    Assert.Throws<ArgumentNullException>(() => new ParticleEmitter(parent, at(0, 0, 0), null));
  }

  [Fact]
  public void AnimationsPlayInSlotsAndCallBack()
  {
    Node node = Probe.on(NodeType.MESH).get_node();
    Node other = Host.add(node, NodeType.NODE, "hand");
    Host.declare_animation(node, "walk", 1);
    Host.declare_animation(node, "wave", 0.5f);
    SimpleAnimationRunner anim = node.anim;
    Assert.Equal(0.5f, anim.get_animation_length("wave"));
    // An unknown animation reports length 0 instead of failing.
    Assert.Equal(0f, anim.get_animation_length("fly"));
    string log = "";

    anim.set("walk", end_callback: () => log += "walked;");
    anim.set("wave", 2, true, "hand", 0.25f, 2, 0.1f, 0.8f, () => log += "never;", () => log += "blended;");
    Host.update(0.6f);
    // After 0.6 seconds only the callback logging blended has run; walk (length 1) has not ended
    // yet, and the callback logging never does not fire anywhere in this test.
    Assert.Equal("blended;", log);
    anim.pause(0);
    anim.set_intensity(0, 0.5f, 0.5f, () => log += "faded;");
    // Slot 0 is paused, so walk does not finish even though 1.2 seconds have now passed in total.
    Host.update(0.6f);
    Assert.Equal("blended;faded;", log);
    anim.pause(0, false);
    anim.seek(0, 0.9f);
    Host.update(0.2f);
    // Seeking to 0.9 and advancing 0.2 reaches 1.1, past walk's length of 1, so its end callback
    // runs.
    Assert.Equal("blended;faded;walked;", log);

    anim.set("walk", 1, end_callback: () => log += "stopped;");
    anim.move_slot(1, 3);
    anim.stop(3);
    Host.update(2);
    // Stopping slot 3, where walk was moved from slot 1, means its end callback never runs even
    // after 2 more seconds.
    Assert.Equal("blended;faded;walked;", log);

    anim.select(2, "hand");
    anim.deselect(2, "hand");
    anim.bind_node(other);
    anim.bind_node(other, at(0, 1, 0));
    anim.unbind_node(other);
    anim.freeze_pose();
    anim.update_root(at(1, 0, 0), at(2, 0, 0));
    // An omitted node name is recorded as an empty field, which gives the double space in the walk
    // entries.
    Assert.Equal(new[] {
      "SimpleAnimationRunner_set_internal probe 0 walk  0 1 0 1 0",
      "SimpleAnimationRunner_set_internal probe 2 wave hand 0.25 2 0.1 0.8 1",
      "SimpleAnimationRunner_pause probe 0 1", "SimpleAnimationRunner_set_intensity_internal probe 0 0.5 0.5",
      "SimpleAnimationRunner_pause probe 0 0", "SimpleAnimationRunner_seek probe 0 0.9",
      "SimpleAnimationRunner_set_internal probe 1 walk  0 1 0 1 0",
      "SimpleAnimationRunner_move_slot probe 1 3", "SimpleAnimationRunner_stop probe 3",
      "SimpleAnimationRunner_select probe 2 hand", "SimpleAnimationRunner_deselect probe 2 hand",
      "SimpleAnimationRunner_bind_node probe hand", "SimpleAnimationRunner_bind_node probe hand 1 0 0 0 0 1 0 1 0 0 1 0",
      "SimpleAnimationRunner_unbind_node probe hand", "SimpleAnimationRunner_freeze_pose probe",
      "SimpleAnimationRunner_update_root probe 1 0 0 1 0 1 0 0 0 0 1 0 1 0 0 2 0 1 0 0 0 0 1 0" }, lines());
  }

  /// <summary>
  /// Builds a silent mono 16-bit PCM WAV at 8000 Hz; for 2 seconds that is 16000 samples, so 32000
  /// data bytes and a RIFF size of 32036.
  /// </summary>
  static string wav(float seconds)
  {
    string path = Path.GetTempFileName();
    int rate = 8000, bytes = (int)(seconds * rate) * 2;
    using (var w = new BinaryWriter(File.Create(path))) {
      // The RIFF size counts everything after its own field: the 4-byte WAVE tag, the 24-byte fmt
      // chunk and the 8-byte data header, 36 bytes in all, plus the samples.
      w.Write("RIFF".ToCharArray()); w.Write(36 + bytes); w.Write("WAVEfmt ".ToCharArray());
      // Format chunk: size 16, PCM tag 1, one channel, the sample rate, a byte rate of rate times
      // 2, block align 2 and 16 bits per sample.
      w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
      w.Write("data".ToCharArray()); w.Write(bytes); w.Write(new byte[bytes]);
    }
    return path;
  }

  [Fact]
  public void VoicePlaysASoundFileThroughTime()
  {
    Probe.on(NodeType.NODE);
    Voice voice = new Sound(wav(2)).play();
    Assert.Equal(2f, voice.get_length());
    // An empty temp file is not a usable WAV, and playing it gives a voice whose length is 0.
    Assert.Equal(0f, new Sound(Path.GetTempFileName()).play().get_length());
    Host.update(0.5f);
    Assert.Equal(0.5f, voice.get_offset());
    voice.pause(true);
    Host.update(0.5f);
    Assert.True(voice.is_paused());
    Assert.Equal(0.5f, voice.get_offset());
    voice.pause(false);
    voice.set_offset(1.5f);
    voice.set_volume(0.25f);
    Assert.Equal(0.25f, voice.get_volume());
    Host.update(1);
    // From offset 1.5, advancing 1 second stops at the 2-second length instead of reaching 2.5.
    Assert.Equal(2f, voice.get_offset());
    voice.set_offset(1);
    voice.stop();
    Host.update(0.5f);
    // After stop, time no longer moves the offset, so it stays at the 1 set just before.
    Assert.Equal(1f, voice.get_offset());
  }

  [Fact]
  public void SoundEmitterTakesItsParamsFieldByField()
  {
    Node parent = Probe.on(NodeType.NODE).get_node();
    string url = wav(1);
    var sound = new Sound(url);
    var quiet = new SoundEmitter.Params { volume = 0.5f, sound3d = false, range_far = 50, att_func = Voice.AttenuationFunction.NATURAL_INVERSE, playback_mode = Voice.ChannelMapping.STEREO, loop = false };
    var named = new SoundEmitter(parent, at(0, 0, 1), sound, new SoundEmitter.Params(), "engine");
    var unnamed = new SoundEmitter(parent, at(0, 0, 2), sound, quiet);
    // The named emitter takes the given name, while the unnamed one is named after the sound url,
    // as the subnode list and find_subnode both show.
    Assert.Equal(new[] { "engine", url }, Array.ConvertAll(parent.get_subnodes(), n => n.name));
    Assert.IsType<SoundEmitter>(parent.find_subnode(url));
    named.set_params(sound, quiet);
    named.play(0.5f);
    unnamed.play();
    named.pause(true);
    named.stop();
    // Each emitter's construction is traced with its name, its url and every Params field, so
    // quiet's values replace the defaults in the second and third lines.
    Assert.Equal(new[] {
      "new_SoundEmitter engine " + url + " 1 1 10 100 1 1 1 0 1 0 0 0 0 0 0 0 0",
      "new_SoundEmitter " + url + " " + url + " 0.5 0 10 50 3 1 1 5 0 0 0 0 0 0 0 0 0",
      "SoundEmitter_set_params engine " + url + " 0.5 0 10 50 3 1 1 5 0 0 0 0 0 0 0 0 0",
      "SoundEmitter_play engine 0.5", "SoundEmitter_play " + url + " 0", "SoundEmitter_pause engine 1", "SoundEmitter_stop engine" }, lines());

    // A null sound is rejected both when constructing an emitter and when changing its params.
    Assert.Throws<ArgumentNullException>(() => new SoundEmitter(parent, at(0, 0, 0), null, quiet));
    Assert.Throws<ArgumentNullException>(() => named.set_params(null, quiet));
  }
}
