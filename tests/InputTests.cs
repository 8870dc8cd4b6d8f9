/*
 * Exercises the low-level input calls and the editor calls against device state that Host sets.
 * Most tests start from Probe.on, set mice, keys, pads, cameras, microphone or GPS through Host,
 * and read them back through LowInput. Host.update moves the current frame into the _Old readings,
 * so a value set after an update shows only in the current reading. Calls whose effect nothing
 * reads back are checked with Host.trace, which lists them one a line, with default arguments
 * filled in and enums as numbers. The helpers build native pointer arguments from raw memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Engine;
using Xunit;

public class InputTests
{
  static IntPtr memory(params int[] values)
  {
    // Four bytes per value and four more past the end.
    IntPtr p = Marshal.AllocHGlobal(4 * values.Length + 4);
    Marshal.Copy(values, 0, p, values.Length);
    return p;
  }

  static IntPtr wide(string s)
  {
    // Each char becomes one 32-bit value and a 0 ends the run, the 4-byte wide-character layout
    // the keyboard calls are given.
    return memory(Array.ConvertAll((s + "\0").ToCharArray(), c => (int)c));
  }

  static string wide(IntPtr p)
  {
    var s = new StringBuilder();
    // Reads 32-bit units up to the first 0, the reverse of the other wide.
    for (int i = 0, c; (c = Marshal.ReadInt32(p, 4 * i)) != 0; i++)
      s.Append((char)c);
    return s.ToString();
  }

  static float[] pair(SWIGTYPE_p_float2 p)
  {
    var xy = new float[2];
    Marshal.Copy(SWIGTYPE_p_float2.getCPtr(p).Handle, xy, 0, 2);
    return xy;
  }

  [Fact]
  public void MouseReadsThisFrameTheLastAndTheMove()
  {
    Probe.on(NodeType.NODE);
    // Buttons 1 | 4 = 5 hold left and middle; the update(0) after this makes this frame the old
    // one.
    Host.set_mouse(0, 10, 20, 1, 0, 1 | 4);
    Host.update(0);
    Host.set_mouse(0, 15, 18, 3, 2, 2);
    Host.set_mouse(1, 7, 0, 0, 0, 0);
    Assert.Equal(new[] { 15f, 18, 3, 2, 7 }, new[] { LowInput.Mousex(), LowInput.Mousey(0), LowInput.Mousez(), LowInput.Mousew(0), LowInput.Mousex(1) });
    // The double-letter reads are the move since the update: x 15 − 10 = 5, y 18 − 20 = −2, z 3 −
    // 1 = 2, w 2 − 0 = 2.
    Assert.Equal(new[] { 5f, -2, 2, 2 }, new[] { LowInput.Mousexx(), LowInput.Mouseyy(0), LowInput.Mousezz(), LowInput.Mouseww(0) });
    // Mouse 1 was first set after the update, so its old x is still 0.
    Assert.Equal(new[] { 10f, 20, 1, 0, 0 }, new[] { LowInput.Mousex_Old(), LowInput.Mousey_Old(), LowInput.Mousez_Old(0), LowInput.Mousew_Old(), LowInput.Mousex_Old(1) });
    // With a button the read is 0 or 1 for that bit, so left is 0 and right is 1 under mask 2;
    // with no button it is the whole mask, 2 now and 5 before.
    Assert.Equal(new[] { 0, 1, 2, 5, 5 }, new[] { LowInput.Mouseb(EMouseButton.Left), LowInput.Mouseb(EMouseButton.Right), LowInput.Mouseb(), LowInput.Mouseb_Old(), LowInput.Mouseb_Old(0) });
    LowInput.Mouse(false);
    LowInput.Mouse();
    // Mouse() is traced with its default filled in as 1.
    Assert.Equal("Mouse 0\nMouse 1\n", Host.trace());
  }

  [Fact]
  public void KeysAndTheCharacterQueue()
  {
    Probe.on(NodeType.NODE);
    Host.set_key(EKey.Key_Space, true);
    // The enum and key code 32 read the same key, and it counts as pressed as soon as Host sets
    // it, before any update.
    Assert.True(LowInput.KeyPressed(EKey.Key_Space) && LowInput.KeyPressed(32));
    // Code 1000, past the key table, reads as not pressed.
    Assert.False(LowInput.KeyPressed_Old(EKey.Key_Space) || LowInput.KeyPressed(EKey.Key_A) || LowInput.KeyPressed(1000));
    Host.update(0);
    Assert.True(LowInput.KeyPressed_Old(EKey.Key_Space) && LowInput.KeyPressed_Old(32));

    LowInput.putch('h');
    LowInput.putch('i');
    // getch returns queued characters first in, first out, then 0 once the queue is empty.
    Assert.Equal("hi\0", "" + (char)LowInput.getch() + (char)LowInput.getch() + (char)LowInput.getch());
  }

  [Fact]
  public void PadsReadTheirStateByEnumValue()
  {
    Probe.on(NodeType.NODE);
    Assert.Equal(4, LowInput.MAX_PAD_ID);
    Assert.Equal(EPadType.Pad_None, LowInput.Pad_Connected(1));
    Assert.Null(LowInput.Pad_Cursor_Screen(1));
    // Until Host gives pad 1 a type it reports Pad_None and no cursor screen.
    Host.set_pad(1, EPadType.Pad_X360);
    Host.set_pad(1, "button", (int)EPadButton.PadX360_A, new Float3(1, 0, 0));
    Host.set_pad(1, "analog", (int)EPadAnalogStick.Pad_RightAnalog, new Float3(0.5f, -1, 0));
    Host.set_pad(1, "accelerometer", (int)EPadAccelerometer.PadNunchuk_Accelerometer, new Float3(0, 0, 9));
    Host.set_pad(1, "gyro", 0, new Float3(1, 2, 3));
    Host.set_pad(1, "cursor", (int)EPadCursor.Pad_Finger31, new Float3(4, 5, 0));
    Host.set_pad(1, "status", (int)EPadStatus.Pad_Battery, new Float3(0.75f, 0, 0));
    Host.set_pad(1, Float4x3.fromAngles(0, 0, 1));
    Host.update(0);
    // Set after the update, so only the current readings see these; the old ones keep the earlier
    // frame.
    Host.set_pad(1, "button", (int)EPadButton.PadX360_A, new Float3(0, 0, 0));
    Host.set_pad(0, "analog", 0, new Float3(0.25f, 0, 0));

    Assert.Equal(EPadType.Pad_X360, LowInput.Pad_Connected(1));
    Assert.NotNull(LowInput.Pad_Cursor_Screen(1));
    // Slots are read by enum value, so Pad_Down2 reads the slot PadX360_A set: 1 in the old frame,
    // while the current A is 0.
    Assert.Equal(new[] { 0f, 1 }, new[] { LowInput.Pad_Button(1, EPadButton.PadX360_A), LowInput.Pad_Button_Old(1, EPadButton.Pad_Down2) });
    Assert.Equal(new[] { 0.5f, -1 }, pair(LowInput.Pad_Analog(1, EPadAnalogStick.Pad_RightAnalog)));
    Assert.Equal(new[] { 0.5f, -1 }, pair(LowInput.Pad_Analog_Old(1, EPadAnalogStick.PadX360_RightAnalog)));
    // Pad_Analog() reads pad 0, slot 0, giving 0.25; its old reading is 0, and pad 9, past
    // MAX_PAD_ID 4, reads 0.
    Assert.Equal(new[] { 0.25f, 0.25f, 0, 0 }, new[] { pair(LowInput.Pad_Analog())[0], pair(LowInput.Pad_Analog(0))[0], pair(LowInput.Pad_Analog_Old(0))[0], pair(LowInput.Pad_Analog(9, 0))[0] });
    // PadNunchuk_Accelerometer and Pad_Accelerometer2 share a slot; the default slot was never set
    // and reads 0 0 0.
    Assert.Equal("0 0 9|0 0 9|0 0 0|0 0 0", LowInput.Pad_Accelerometer(1, EPadAccelerometer.Pad_Accelerometer2) + "|" + LowInput.Pad_Accelerometer_Old(1, EPadAccelerometer.Pad_Accelerometer2) + "|" + LowInput.Pad_Accelerometer(1) + "|" + LowInput.Pad_Accelerometer_Old(1));
    Assert.Equal("1 2 3|1 2 3|0 0 0", LowInput.Pad_Gyro(1, EPadGyro.Pad_Gyro_Default) + "|" + LowInput.Pad_Gyro(1) + "|" + LowInput.Pad_Gyro());
    Assert.Equal("4 5 0|4 5 0|0 0 0", LowInput.Pad_Cursor(1, EPadCursor.Pad_Finger31) + "|" + LowInput.Pad_Cursor_Old(1, EPadCursor.Pad_Finger31) + "|" + LowInput.Pad_Cursor(1));
    Assert.Equal(0.75f, LowInput.Pad_Status(1, EPadStatus.PadWiimote_Battery));
    Assert.Equal(0.75f, LowInput.Pad_Status_f3(1, EPadStatus.Pad_Battery).x);
    // fromAngles(0, 0, 1) turns 1 radian about z, which getAngles gives back to 5 places.
    Assert.Equal(1f, LowInput.Pad_Orientation(1, EPadOrientation.Pad_Orientation_Default).getRotation().getAngles().z, 5);
    Assert.Equal(1f, LowInput.Pad_Orientation_Old(1).getRotation().getAngles().z, 5);
    // An orientation or accelerometer that was never set reads all zeros, not identity, and so
    // does __Pad_Orientation_Last.
    Assert.Equal(0f, LowInput.Pad_Orientation().m0.x + LowInput.Pad_Accelerometer().z + LowInput.Pad_Orientation(1, EPadOrientation.__Pad_Orientation_Last).m0.x);
    Assert.Equal(1f, LowInput.Pad_Orientation(1).getRotation().m2.z);
    Assert.Equal(1f, LowInput.Pad_Orientation_Old(1, EPadOrientation.Pad_Orientation_Default).m2.z);

    LowInput.Pad_Set_Vibration(1, 0, 0.5f, 2);
    LowInput.Pad_Set_Vibration(1, 1, 0.5f);
    LowInput.Pad_Set_Vibration(1, 2);
    LowInput.Pad_Command(1, EPadCommand.Pad_Gyroscope);
    LowInput.Pad_Command(1, EPadCommand.PadMove_LightBall, false);
    // Omitted vibration arguments fill in 1 and then 0, and true traces as 1; Pad_Gyroscope traces
    // as 4 and PadMove_LightBall as 1.
    Assert.Equal("Pad_Set_Vibration 1 0 0.5 2\nPad_Set_Vibration 1 1 0.5 0\nPad_Set_Vibration 1 2 1 0\nPad_Command 1 4 1\nPad_Command 1 1 0\n", Host.trace());
  }

  [Fact]
  public void CamerasCaptureOnceSetAndRefuseNullPointers()
  {
    Probe.on(NodeType.NODE);
    // The format pointer holds 3, which Camera_Set traces as the format.
    var format = new SWIGTYPE_p_ETexFormat(memory(3), false);
    var image = new SWIGTYPE_p_Image(memory(0, 0, 0, 0), false);
    Assert.False(LowInput.Camera_Connected(ECamera.Camera_PC));
    Host.set_camera(ECamera.Camera_PC, true);
    Assert.True(LowInput.Camera_Connected(ECamera.Camera_PC));
    // Camera_PC_2 was never connected, so the call fails, yet it is traced like the others, with
    // the default flag as 1.
    Assert.False(LowInput.Camera_Set(ECamera.Camera_PC_2, format, 320, 240));
    Assert.True(LowInput.Camera_Set(ECamera.Camera_PC, format, 640, 480, false));
    // Capture succeeds only after a Camera_Set whose last flag was true; the failed attempt is
    // still traced.
    Assert.False(LowInput.Camera_Capture(ECamera.Camera_PC, image));
    Assert.True(LowInput.Camera_Set(ECamera.Camera_PC, format, 640, 480));
    Assert.True(LowInput.Camera_Capture(ECamera.Camera_PC, image));
    Assert.Equal("Camera_Set 2 3 320 240 1\nCamera_Set 1 3 640 480 0\nCamera_Capture 1\nCamera_Set 1 3 640 480 1\nCamera_Capture 1\n", Host.trace());
    Assert.Throws<ArgumentNullException>(() => LowInput.Camera_Set(ECamera.Camera_PC, null, 1, 1, true));
    Assert.Throws<ArgumentNullException>(() => LowInput.Camera_Set(ECamera.Camera_PC, null, 1, 1));
    Assert.Throws<ArgumentNullException>(() => LowInput.Camera_Capture(ECamera.Camera_PC, null));
  }

  [Fact]
  public void MicrophoneRecordsTheHostsSamples()
  {
    Probe.on(NodeType.NODE);
    // The first read is false, so both calls run and both fail with no microphone; the failed
    // start is still the first line of the trace.
    Assert.False(LowInput.Mic_connected() || LowInput.Mic_start_recording());
    Host.set_mic(EMic.Mic_Default, new short[] { 1, -2, 3, 4, 5 });
    Assert.True(LowInput.Mic_connected() && LowInput.Mic_connected(EMic.Mic_Default) && !LowInput.Mic_connected(EMic.Mic_PS3eye_1));
    Assert.Equal(0, LowInput.Mic_samples_recorded(EMic.Mic_Default));
    // Starting makes all five host samples recorded at once.
    Assert.True(LowInput.Mic_start_recording());
    Assert.Equal(5, LowInput.Mic_samples_recorded(EMic.Mic_Default));
    // Two ints give eight bytes, enough for the three shorts (six bytes) read back.
    IntPtr buffer = memory(0, 0);
    Assert.Equal(3, LowInput.Mic_get_samples(EMic.Mic_Default, new SWIGTYPE_p_short(buffer, false), 3));
    var got = new short[3];
    Marshal.Copy(buffer, got, 0, 3);
    Assert.Equal(new short[] { 1, -2, 3 }, got);
    Assert.Equal(2, LowInput.Mic_samples_recorded(EMic.Mic_Default));
    Assert.True(LowInput.Mic_stop_recording(EMic.Mic_Default));
    // The default microphone is already stopped, so a second stop fails.
    Assert.False(LowInput.Mic_stop_recording());
    Assert.Equal(0, LowInput.Mic_samples_recorded(EMic.Mic_Default));

    Assert.True(LowInput.Mic_start_recording(EMic.Mic_Default, 8000, 256, 2));
    Assert.True(LowInput.Mic_start_recording(EMic.Mic_Default, 8000, 256));
    Assert.True(LowInput.Mic_start_recording(EMic.Mic_Default, 8000));
    Assert.False(LowInput.Mic_start_recording(EMic.Mic_Pad0));
    // Mic_Default traces as 100 and Mic_Pad0 as 0; omitted arguments fill in 44100, 1024 and 1.
    Assert.Equal("Mic_start_recording 100 44100 1024 1\nMic_start_recording 100 44100 1024 1\nMic_start_recording 100 8000 256 2\nMic_start_recording 100 8000 256 1\nMic_start_recording 100 8000 1024 1\nMic_start_recording 0 44100 1024 1\n", Host.trace());
  }

  [Fact]
  public void GpsGivesItsPositionWhileStarted()
  {
    Probe.on(NodeType.NODE);
    // Four separate 4-byte outputs: latitude, longitude, height and precision.
    var outputs = Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => new SWIGTYPE_p_float(memory(0), false));
    Assert.False(LowInput.GPS_start());
    Host.set_gps(48.5f, 2.25f, 35, 5);
    Assert.True(LowInput.GPS_start());
    Assert.Equal(1, LowInput.GPS_connected());
    LowInput.GPS_get_position(outputs[0], outputs[1], outputs[2], outputs[3]);
    // Each output holds a float, read as an int and turned back into its float bits.
    Assert.Equal(new[] { 48.5f, 2.25f, 35, 5 }, Array.ConvertAll(outputs, o => BitConverter.ToSingle(BitConverter.GetBytes(Marshal.ReadInt32(SWIGTYPE_p_float.getCPtr(o).Handle)), 0)));
    Assert.True(LowInput.GPS_stop());
    Assert.Equal(0, LowInput.GPS_connected());
    Assert.Throws<ArgumentNullException>(() => LowInput.GPS_get_position(outputs[0], null, outputs[2], outputs[3]));
  }

  [Fact]
  public void OnScreenKeyboardOpensAnimatesAndKeepsItsText()
  {
    Probe.on(NodeType.NODE);
    LowInput.System_keyboard_open(16, ESystem_KeyboardType.System_KeyboardTypeURL, ESystem_ReturnKeyType.System_ReturnKeyGo);
    Assert.True(LowInput.System_keyboard_is_open() && LowInput.System_keyboard_is_animating());
    Host.update(0);
    // Opening animates only until the next update.
    Assert.False(LowInput.System_keyboard_is_animating());
    LowInput.System_keyboard_open(8, ESystem_KeyboardType.System_KeyboardTypeNumberPad);
    LowInput.System_keyboard_open(4);
    LowInput.System_keyboard_open();
    // Reopening an open keyboard starts no animation; omitted arguments trace as 256, 0 and 0.
    Assert.False(LowInput.System_keyboard_is_animating());
    LowInput.System_keyboard_set_available_keys(new SWIGTYPE_p_wchar_t(wide("0123"), false));
    LowInput.System_keyboard_close();
    Assert.True(!LowInput.System_keyboard_is_open() && LowInput.System_keyboard_is_animating());
    Assert.Equal("System_keyboard_open 16 3 1\nSystem_keyboard_open 8 4 0\nSystem_keyboard_open 4 0 0\nSystem_keyboard_open 256 0 0\nSystem_keyboard_set_available_keys 0123\nSystem_keyboard_close\n", Host.trace());

    // The returned pointer is read as 4-byte characters up to the 0; before any set the string is
    // empty.
    Assert.Equal("", wide(SWIGTYPE_p_std__wstring.getCPtr(LowInput.System_keyboard_get_input_string()).Handle));
    LowInput.System_keyboard_set_input_string(new SWIGTYPE_p_std__wstring(wide("hello"), false));
    Assert.Equal("hello", wide(SWIGTYPE_p_std__wstring.getCPtr(LowInput.System_keyboard_get_input_string()).Handle));
    Assert.Throws<ArgumentNullException>(() => LowInput.System_keyboard_set_input_string(null));
  }

  /// <summary>
  /// A script that calls the editor from its own method, as game scripts do; the test reads what it saw.
  /// </summary>
  class EditorUser : NodeScript
  {
    public bool w_down, other_down;
    public string follow_trace;
    public Node tree, unnamed;

    /// <summary>
    /// Editor is called only from this method, first compiled when send_message runs it after
    /// Host.start, the order Host.start's summary requires.
    /// </summary>
    public void use_editor()
    {
      Node parent = get_node();
      // Key names match either case, so "W" and "w" both see the W key that Host set.
      w_down = Editor.isKeyDown("W") && Editor.isKeyDown("w");
      // "Q" is up and "WW" names no key, so both read false.
      other_down = Editor.isKeyDown("Q") || Editor.isKeyDown("WW");
      Editor.set_follow_object(parent);
      // The trace is read right after set_follow_object, so it holds that call alone, traced with
      // the node's name.
      follow_trace = Host.trace();
      tree = Editor.spawn(parent, "tree.scene", "tree", Probe.at(1, 2, 3));
      // With an empty name the spawned node takes the scene file's name.
      unnamed = Editor.spawn(parent, "tree.scene", "", Probe.at(1, 2, 3));
    }
  }

  [Fact]
  public void EditorCallsReachTheEngine()
  {
    // The scene is started with Host.start here rather than Probe.on, with a node named "probe"
    // that carries the script.
    Node parent = Host.add(Host.start(), NodeType.NODE, "probe");
    EditorUser user = Host.attach(parent, new EditorUser());
    Host.set_key(EKey.Key_W, true);
    parent.send_message("use_editor");
    Assert.True(user.w_down);
    Assert.False(user.other_down);
    Assert.Equal("Editor.set_follow_object probe\n", user.follow_trace);
    Assert.Equal(user.tree, parent.find_subnode("tree"));
    Assert.Equal("1 2 3", user.tree.get_local_matrix().getTranslation().ToString());
    Assert.Equal("tree.scene", user.unnamed.name);
  }
}
