/* Stand-in for the engine: the input devices as plain state that the host sets (mouse, keys, pads,
 * cameras, microphones, GPS, the on-screen keyboard), and the editor's internal calls. The _Old
 * readers see the state of the frame before. */
#include <ctype.h>
#include <stdio.h>
#include <wchar.h>
#include "live.h"

enum { MICE = 4, PADS = 4, KEYS = 256, CAMERAS = 8, MICS = 6, QUEUE = 64, DEFAULT_MIC = 100 };
#define IN(i, n) ((unsigned)(i) < (unsigned)(n))
#define GET(array, i, none) (IN(i, sizeof(array) / sizeof *(array)) ? (array)[i] : (none))

typedef struct {
	int type, screen;
	float button[32], analog[2][2];
	F3 accelerometer[2], gyro[1], cursor[32], status[9];
	F4x3 orientation[1];
} Pad;
typedef struct {
	float mouse[MICE][4];
	int buttons[MICE];
	unsigned char key[KEYS];
	Pad pad[PADS];
} Devices;
typedef struct { int connected, recording, count, read; short *samples; } Mic;

static Devices now, old;
static const Pad no_pad;
static const F3 no_f3;
static const F4x3 no_f4x3;
static int queue[QUEUE], queued;
static struct { int connected, enabled; } camera[CAMERAS];
static Mic mic[MICS];
static struct { int available, running; float position[4]; } gps;
static struct { int open, animating; wchar_t *text; } keyboard;

void input_reset(void)
{
	memset(&now, 0, sizeof now);
	memset(&old, 0, sizeof old);
	memset(camera, 0, sizeof camera);
	memset(mic, 0, sizeof mic);
	memset(&gps, 0, sizeof gps);
	memset(&keyboard, 0, sizeof keyboard);
	queued = 0;
}

void input_update(void)
{
	old = now;
	keyboard.animating = 0;
}

/* Mouse: x, y, z and w axes, and the buttons as bits; the doubled letters are the moves since the
 * frame before. */
static float mouse(Devices *d, int i, int axis) { return IN(i, MICE) ? d->mouse[i][axis] : 0; }

#define MOUSE(name, value) \
	float name##__SWIG_0(int i) { return value; } \
	float name##__SWIG_1(void) { return name##__SWIG_0(0); }
MOUSE(Mousex, mouse(&now, i, 0))
MOUSE(Mousey, mouse(&now, i, 1))
MOUSE(Mousez, mouse(&now, i, 2))
MOUSE(Mousew, mouse(&now, i, 3))
MOUSE(Mousexx, mouse(&now, i, 0) - mouse(&old, i, 0))
MOUSE(Mouseyy, mouse(&now, i, 1) - mouse(&old, i, 1))
MOUSE(Mousezz, mouse(&now, i, 2) - mouse(&old, i, 2))
MOUSE(Mouseww, mouse(&now, i, 3) - mouse(&old, i, 3))
MOUSE(Mousex_Old, mouse(&old, i, 0))
MOUSE(Mousey_Old, mouse(&old, i, 1))
MOUSE(Mousez_Old, mouse(&old, i, 2))
MOUSE(Mousew_Old, mouse(&old, i, 3))

int Mouseb__SWIG_0(int button) { return IN(button, 32) && now.buttons[0] >> button & 1; }
int Mouseb__SWIG_1(void) { return now.buttons[0]; }
int Mouseb_Old__SWIG_0(int i) { return IN(i, MICE) ? old.buttons[i] : 0; }
int Mouseb_Old__SWIG_1(void) { return old.buttons[0]; }
void Mouse__SWIG_0(int show) { trace("Mouse %d", show); }
void Mouse__SWIG_1(void) { Mouse__SWIG_0(1); }

/* Keys, by EKey code */
static int key(Devices *d, int code) { return IN(code, KEYS) && d->key[code]; }
int KeyPressed__SWIG_0(int code) { return key(&now, code); }
int KeyPressed__SWIG_1(int code) { return key(&now, code); }
int KeyPressed_Old__SWIG_0(int code) { return key(&old, code); }
int KeyPressed_Old__SWIG_1(int code) { return key(&old, code); }

void putch(int c)
{
	if (queued < QUEUE)
		queue[queued++] = c;
}

int getch(void)
{
	int c = queued ? queue[0] : 0;
	if (queued)
		memmove(queue, queue + 1, --queued * sizeof *queue);
	return c;
}

/* Pads: an id out of range reads as nothing. */
static const Pad *pad(Devices *d, int p) { return IN(p, PADS) ? &d->pad[p] : &no_pad; }

static float *analog(Devices *d, int p, int id)
{
	float *v = calloc(2, sizeof *v);
	if (IN(id, 2))
		memcpy(v, pad(d, p)->analog[id], 2 * sizeof *v);
	return v;
}

int MAX_PAD_ID_get(void) { return PADS; }
int Pad_Connected(int p) { return pad(&now, p)->type; }
float Pad_Button(int p, int id) { return GET(pad(&now, p)->button, id, 0); }
float Pad_Button_Old(int p, int id) { return GET(pad(&old, p)->button, id, 0); }
float *Pad_Analog__SWIG_0(int p, int id) { return analog(&now, p, id); }
float *Pad_Analog__SWIG_1(int p) { return analog(&now, p, 0); }
float *Pad_Analog__SWIG_2(void) { return analog(&now, 0, 0); }
float *Pad_Analog_Old__SWIG_0(int p, int id) { return analog(&old, p, id); }
float *Pad_Analog_Old__SWIG_1(int p) { return analog(&old, p, 0); }
F3 Pad_Accelerometer__SWIG_0(int p, int id) { return GET(pad(&now, p)->accelerometer, id, no_f3); }
F3 Pad_Accelerometer__SWIG_1(int p) { return Pad_Accelerometer__SWIG_0(p, 0); }
F3 Pad_Accelerometer__SWIG_2(void) { return Pad_Accelerometer__SWIG_0(0, 0); }
F3 Pad_Accelerometer_Old__SWIG_0(int p, int id) { return GET(pad(&old, p)->accelerometer, id, no_f3); }
F3 Pad_Accelerometer_Old__SWIG_1(int p) { return Pad_Accelerometer_Old__SWIG_0(p, 0); }
F4x3 Pad_Orientation__SWIG_0(int p, int id) { return GET(pad(&now, p)->orientation, id, no_f4x3); }
F4x3 Pad_Orientation__SWIG_1(int p) { return Pad_Orientation__SWIG_0(p, 0); }
F4x3 Pad_Orientation__SWIG_2(void) { return Pad_Orientation__SWIG_0(0, 0); }
F4x3 Pad_Orientation_Old__SWIG_0(int p, int id) { return GET(pad(&old, p)->orientation, id, no_f4x3); }
F4x3 Pad_Orientation_Old__SWIG_1(int p) { return Pad_Orientation_Old__SWIG_0(p, 0); }
F3 Pad_Gyro__SWIG_0(int p, int id) { return GET(pad(&now, p)->gyro, id, no_f3); }
F3 Pad_Gyro__SWIG_1(int p) { return Pad_Gyro__SWIG_0(p, 0); }
F3 Pad_Gyro__SWIG_2(void) { return Pad_Gyro__SWIG_0(0, 0); }
F3 Pad_Cursor__SWIG_0(int p, int id) { return GET(pad(&now, p)->cursor, id, no_f3); }
F3 Pad_Cursor__SWIG_1(int p) { return Pad_Cursor__SWIG_0(p, 0); }
F3 Pad_Cursor_Old__SWIG_0(int p, int id) { return GET(pad(&old, p)->cursor, id, no_f3); }
F3 Pad_Cursor_Old__SWIG_1(int p) { return Pad_Cursor_Old__SWIG_0(p, 0); }
F3 Pad_Status_f3(int p, int id) { return GET(pad(&now, p)->status, id, no_f3); }
float Pad_Status(int p, int id) { return Pad_Status_f3(p, id).x; }

/* The screen that a connected pad's cursor is on. */
void *Pad_Cursor_Screen(int p) { return Pad_Connected(p) ? &now.pad[p].screen : NULL; }

void Pad_Set_Vibration__SWIG_0(int p, int engine, float power, float timeout) { trace("Pad_Set_Vibration %d %d %g %g", p, engine, power, timeout); }
void Pad_Set_Vibration__SWIG_1(int p, int engine, float power) { Pad_Set_Vibration__SWIG_0(p, engine, power, 0); }
void Pad_Set_Vibration__SWIG_2(int p, int engine) { Pad_Set_Vibration__SWIG_0(p, engine, 1, 0); }
void Pad_Command__SWIG_1(int p, int command, int flag) { trace("Pad_Command %d %d %d", p, command, flag); }
void Pad_Command__SWIG_0(int p, int command) { Pad_Command__SWIG_1(p, command, 1); }

/* Cameras */
int Camera_Connected(int c) { return IN(c, CAMERAS) && camera[c].connected; }

int Camera_Set__SWIG_0(int c, int *format, int dx, int dy, int enable)
{
	if (null_arg(1, format, "format"))
		return 0;
	trace("Camera_Set %d %d %d %d %d", c, *format, dx, dy, enable);
	if (Camera_Connected(c))
		camera[c].enabled = enable;
	return Camera_Connected(c);
}

int Camera_Set__SWIG_1(int c, int *format, int dx, int dy) { return Camera_Set__SWIG_0(c, format, dx, dy, 1); }

int Camera_Capture(int c, void *image)
{
	if (null_arg(1, image, "image"))
		return 0;
	trace("Camera_Capture %d", c);
	return Camera_Connected(c) && camera[c].enabled;
}

/* Microphones: Mic_Pad0 and Mic_Default onwards; a recording one hands on the host's samples. */
static Mic *mic_of(int m)
{
	m = m >= DEFAULT_MIC ? m - DEFAULT_MIC + 1 : m;
	return IN(m, MICS) ? &mic[m] : NULL;
}

int Mic_connected__SWIG_0(int m) { return mic_of(m) && mic_of(m)->connected; }
int Mic_connected__SWIG_1(void) { return Mic_connected__SWIG_0(DEFAULT_MIC); }

int Mic_start_recording__SWIG_0(int m, int rate, int min_buffer, int channels)
{
	trace("Mic_start_recording %d %d %d %d", m, rate, min_buffer, channels);
	if (Mic_connected__SWIG_0(m))
		mic_of(m)->recording = 1;
	return Mic_connected__SWIG_0(m);
}

int Mic_start_recording__SWIG_1(int m, int rate, int min_buffer) { return Mic_start_recording__SWIG_0(m, rate, min_buffer, 1); }
int Mic_start_recording__SWIG_2(int m, int rate) { return Mic_start_recording__SWIG_1(m, rate, 1024); }
int Mic_start_recording__SWIG_3(int m) { return Mic_start_recording__SWIG_2(m, 44100); }
int Mic_start_recording__SWIG_4(void) { return Mic_start_recording__SWIG_3(DEFAULT_MIC); }

int Mic_stop_recording__SWIG_0(int m)
{
	int was = mic_of(m) && mic_of(m)->recording;
	if (was)
		mic_of(m)->recording = 0;
	return was;
}

int Mic_stop_recording__SWIG_1(void) { return Mic_stop_recording__SWIG_0(DEFAULT_MIC); }
int Mic_samples_recorded(int m) { return mic_of(m) && mic_of(m)->recording ? mic_of(m)->count - mic_of(m)->read : 0; }

int Mic_get_samples(int m, short *out, int count)
{
	int n = out ? Mic_samples_recorded(m) : 0;
	n = n < count ? n : count;
	if (n > 0) {
		memcpy(out, mic_of(m)->samples + mic_of(m)->read, n * sizeof *out);
		mic_of(m)->read += n;
	}
	return n > 0 ? n : 0;
}

/* GPS */
int GPS_start(void) { return gps.running = gps.available; }
int GPS_connected(void) { return gps.running; }

int GPS_stop(void)
{
	int was = gps.running;
	gps.running = 0;
	return was;
}

void GPS_get_position(float *latitude, float *longitude, float *height, float *precision)
{
	if (null_arg(1, latitude, "latitude_deg") || null_arg(1, longitude, "longitude_deg") ||
	    null_arg(1, height, "height_m") || null_arg(1, precision, "precision_m"))
		return;
	*latitude = gps.position[0];
	*longitude = gps.position[1];
	*height = gps.position[2];
	*precision = gps.position[3];
}

/* The on-screen keyboard animates for the frame in which it opens or closes. */
void System_keyboard_open__SWIG_0(unsigned max_length, int type, int return_type)
{
	trace("System_keyboard_open %u %d %d", max_length, type, return_type);
	keyboard.animating = !keyboard.open;
	keyboard.open = 1;
}

void System_keyboard_open__SWIG_1(unsigned max_length, int type) { System_keyboard_open__SWIG_0(max_length, type, 0); }
void System_keyboard_open__SWIG_2(unsigned max_length) { System_keyboard_open__SWIG_1(max_length, 0); }
void System_keyboard_open__SWIG_3(void) { System_keyboard_open__SWIG_2(256); }
int System_keyboard_is_open(void) { return keyboard.open; }
int System_keyboard_is_animating(void) { return keyboard.animating; }

void System_keyboard_close(void)
{
	trace("System_keyboard_close");
	keyboard.animating = keyboard.open;
	keyboard.open = 0;
}

void System_keyboard_set_available_keys(const wchar_t *keys) { trace("System_keyboard_set_available_keys %ls", keys ? keys : L""); }
wchar_t *System_keyboard_get_input_string(void) { return wcsdup(keyboard.text ? keyboard.text : L""); }

void System_keyboard_set_input_string(const wchar_t *text)
{
	if (null_arg(1, text, "text"))
		return;
	free(keyboard.text);
	keyboard.text = wcsdup(text);
}

/* The host sets the devices. */
void host_set_mouse(int i, float x, float y, float z, float w, int buttons)
{
	if (!IN(i, MICE))
		return;
	float axes[] = {x, y, z, w};
	memcpy(now.mouse[i], axes, sizeof axes);
	now.buttons[i] = buttons;
}

void host_set_key(int code, int down)
{
	if (IN(code, KEYS))
		now.key[code] = down;
}

/* state: type (id is the EPadType), button and analog (x, y), accelerometer, gyro, cursor,
 * status; orientation apart. */
void host_set_pad(int p, const char *state, int id, F3 v)
{
	Pad *d = IN(p, PADS) ? &now.pad[p] : NULL;
	if (!d)
		return;
	if (!strcmp(state, "type"))
		d->type = id;
	else if (!strcmp(state, "button") && IN(id, 32))
		d->button[id] = v.x;
	else if (!strcmp(state, "analog") && IN(id, 2))
		memcpy(d->analog[id], &v, 2 * sizeof(float));
	else if (!strcmp(state, "accelerometer") && IN(id, 2))
		d->accelerometer[id] = v;
	else if (!strcmp(state, "gyro") && IN(id, 1))
		d->gyro[id] = v;
	else if (!strcmp(state, "cursor") && IN(id, 32))
		d->cursor[id] = v;
	else if (!strcmp(state, "status") && IN(id, 9))
		d->status[id] = v;
}

void host_set_pad_orientation(int p, F4x3 m)
{
	if (IN(p, PADS))
		now.pad[p].orientation[0] = m;
}

void host_set_camera(int c, int connected)
{
	if (IN(c, CAMERAS))
		camera[c].connected = connected;
}

void host_set_mic(int m, const short *samples, int count)
{
	Mic *d = mic_of(m);
	if (!d)
		return;
	free(d->samples);
	*d = (Mic){1, d->recording, count, 0, malloc(count * sizeof *samples + 1)};
	memcpy(d->samples, samples, count * sizeof *samples);
}

void host_set_gps(float latitude, float longitude, float height, float precision)
{
	float position[] = {latitude, longitude, height, precision};
	memcpy(gps.position, position, sizeof position);
	gps.available = 1;
}

/* Editor's internal calls: a one-character key name is that character's EKey code. */
static MonoBoolean editor_is_key_down(MonoString *name)
{
	char *k = name ? mono_string_to_utf8(name) : NULL;
	int down = k && strlen(k) == 1 && key(&now, toupper((unsigned char)k[0]));
	mono_free(k);
	return down;
}

static void editor_set_follow_object(MonoObject *node) { trace("Editor.set_follow_object %s", nm(node_of(node))); }

static MonoObject *editor_spawn(MonoObject *parent, MonoString *scene_name, MonoString *name, F4x3 m)
{
	char *s = scene_name ? mono_string_to_utf8(scene_name) : NULL, *n = name ? mono_string_to_utf8(name) : NULL;
	Node *spawned = Scene_spawn__SWIG_0(&scene, node_of(parent), s, n, m);
	mono_free(s);
	mono_free(n);
	return make_node(spawned);
}

void editor_register(void)
{
	mono_add_internal_call("Engine.Editor::isKeyDown", editor_is_key_down);
	mono_add_internal_call("Engine.Editor::set_follow_object", editor_set_follow_object);
	mono_add_internal_call("Engine.Editor::spawn", editor_spawn);
}
