/* Stand-in for the engine: render nodes, particle emitters, animation and sound. Nothing is drawn
 * or heard: what these calls change goes to the trace. */
#include <stdio.h>
#include "live.h"

typedef struct {
	float volume;
	uint8_t sound3d;
	float range_near, range_far;
	int att_func;
	uint8_t doppler;
	float doppler_boost;
	int playback_mode;
	uint8_t loop, use_pitch;
	int pitch_modulation;
	uint8_t use_volume;
	int volume_modulation;
	uint8_t use_eq;
	int equalizer;
	uint8_t use_cone;
	int cone;
} Params; /* SoundEmitter.Params, bools one byte each */
typedef struct { char *url; float length; } Sound;
typedef struct Voice { float length, offset, volume; int paused, stopped; struct Voice *next; } Voice;

static Voice *voices;

void media_reset(void) { voices = NULL; }

/* Render nodes */
void Mesh_set_mesh_url(Node *n, const char *url) { trace("Mesh_set_mesh_url %s %s", n->name, url); }
void Mesh_set_material_url(Node *n, int slot, const char *url) { trace("Mesh_set_material_url %s %d %s", n->name, slot, url); }
void Mesh_set_color(Node *n, F4 c) { trace("Mesh_set_color %s %g %g %g %g", n->name, c.x, c.y, c.z, c.w); }
void Light_set_color(Node *n, F3 c) { trace("Light_set_color %s %g %g %g", n->name, c.x, c.y, c.z); }
void Light_set_flare_url(Node *n, const char *url) { trace("Light_set_flare_url %s %s", n->name, url); }
void Light_set_flare_color(Node *n, F3 c) { trace("Light_set_flare_color %s %g %g %g", n->name, c.x, c.y, c.z); }
void Camera_set_fov(Node *n, float fov) { trace("Camera_set_fov %s %g", n->name, fov); }
void Scene_set_main_camera(Scene *s, Node *camera) { trace("Scene_set_main_camera %s", nm(camera)); }
void Node_add_debug_vis(Node *n) { trace("Node_add_debug_vis %s", n->name); }

static void set_visibility(const char *call, Node *n, int visible)
{
	n->visible = visible;
	trace("%s %s %d", call, n->name, visible);
}

void Mesh_set_visibility(Node *n, int v) { set_visibility("Mesh_set_visibility", n, v); }
void Light_set_visibility(Node *n, int v) { set_visibility("Light_set_visibility", n, v); }

void Node_set_visibility_recursive(Node *n, int v)
{
	for (Node *c = n; c; c = next_in_tree(c, n))
		set_visibility("Node_set_visibility_recursive", c, v);
}

/* Particle emitters */
Node *new_ParticleEmitter(Node *parent, F4x3 m, const char *particle)
{
	return null_arg(0, particle, "particle") ? NULL : node_new(3, particle, parent, m);
}

void ParticleEmitter_start(Node *n) { trace("ParticleEmitter_start %s", n->name); }
void ParticleEmitter_stop(Node *n) { trace("ParticleEmitter_stop %s", n->name); }

/* Animation: slots play the animations that the host declared on the node. */
void host_declare_animation(Node *n, const char *name, float length) { prop_add(&n->anim.anims, name)->length = length; }

static Slot *slot(Runner *r, int i) { return i >= 0 && i < SLOTS ? &r->slot[i] : NULL; }

static void stop_slot(Slot *s)
{
	release(&s->end_cb);
	release(&s->ramp_cb);
	memset(s, 0, sizeof *s);
}

float SimpleAnimationRunner_get_animation_length(Runner *r, const char *name)
{
	Prop *anim = name ? prop_find(&r->anims, name) : NULL;
	return anim ? anim->length : 0;
}

void SimpleAnimationRunner_set_internal(Runner *r, int i, const char *name, const char *from, float interpolate, float speed, float offset, float intensity, int loop, uint32_t end_cb, uint32_t ramp_cb)
{
	trace("SimpleAnimationRunner_set_internal %s %d %s %s %g %g %g %g %d", r->node->name, i, name, from, interpolate, speed, offset, intensity, loop);
	Slot *s = slot(r, i);
	if (!s) {
		release(&end_cb);
		release(&ramp_cb);
		return;
	}
	stop_slot(s);
	*s = (Slot){1, loop, 0, 1, offset, SimpleAnimationRunner_get_animation_length(r, name), speed, interpolate, end_cb, ramp_cb};
}

void SimpleAnimationRunner_set_intensity_internal(Runner *r, int i, float intensity, float interpolate, uint32_t ramp_cb)
{
	trace("SimpleAnimationRunner_set_intensity_internal %s %d %g %g", r->node->name, i, intensity, interpolate);
	Slot *s = slot(r, i);
	if (!s || !s->on) {
		release(&ramp_cb);
		return;
	}
	release(&s->ramp_cb);
	s->ramping = 1;
	s->ramp_left = interpolate;
	s->ramp_cb = ramp_cb;
}

void SimpleAnimationRunner_stop(Runner *r, int i)
{
	trace("SimpleAnimationRunner_stop %s %d", r->node->name, i);
	if (slot(r, i))
		stop_slot(slot(r, i));
}

void SimpleAnimationRunner_pause__SWIG_0(Runner *r, int i, int pause)
{
	trace("SimpleAnimationRunner_pause %s %d %d", r->node->name, i, pause);
	if (slot(r, i))
		slot(r, i)->paused = pause;
}

void SimpleAnimationRunner_pause__SWIG_1(Runner *r, int i) { SimpleAnimationRunner_pause__SWIG_0(r, i, 1); }

void SimpleAnimationRunner_seek(Runner *r, int i, float time)
{
	trace("SimpleAnimationRunner_seek %s %d %g", r->node->name, i, time);
	if (slot(r, i))
		slot(r, i)->time = time;
}

void SimpleAnimationRunner_move_slot(Runner *r, int from, int to)
{
	trace("SimpleAnimationRunner_move_slot %s %d %d", r->node->name, from, to);
	if (slot(r, from) && slot(r, to) && from != to) {
		stop_slot(slot(r, to));
		*slot(r, to) = *slot(r, from);
		memset(slot(r, from), 0, sizeof(Slot));
	}
}

void SimpleAnimationRunner_select(Runner *r, int i, const char *node) { trace("SimpleAnimationRunner_select %s %d %s", r->node->name, i, node); }
void SimpleAnimationRunner_deselect(Runner *r, int i, const char *node) { trace("SimpleAnimationRunner_deselect %s %d %s", r->node->name, i, node); }
void SimpleAnimationRunner_bind_node__SWIG_0(Runner *r, Node *n) { trace("SimpleAnimationRunner_bind_node %s %s", r->node->name, nm(n)); }
void SimpleAnimationRunner_bind_node__SWIG_1(Runner *r, Node *n, F4x3 m) { trace("SimpleAnimationRunner_bind_node %s %s " MF, r->node->name, nm(n), M12(m)); }
void SimpleAnimationRunner_unbind_node(Runner *r, Node *n) { trace("SimpleAnimationRunner_unbind_node %s %s", r->node->name, nm(n)); }
void SimpleAnimationRunner_freeze_pose(Runner *r) { trace("SimpleAnimationRunner_freeze_pose %s", r->node->name); }
void SimpleAnimationRunner_update_root(Runner *r, F4x3 a, F4x3 b) { trace("SimpleAnimationRunner_update_root %s " MF " " MF, r->node->name, M12(a), M12(b)); }

void delete_SimpleAnimationRunner(Runner *r)
{
	for (int i = 0; i < SLOTS; i++)
		stop_slot(&r->slot[i]);
}

/* An ended slot is cleared before its callback runs, so the callback may start it again. */
static void advance(Runner *r, float dt)
{
	for (Slot *s = r->slot; s < r->slot + SLOTS; s++) {
		uint32_t cb = 0;
		if (s->on && s->ramping && (s->ramp_left -= dt) <= 0) {
			cb = s->ramp_cb;
			s->ramp_cb = s->ramping = 0;
			call_back(cb, NULL, NULL);
			release(&cb);
		}
		if (!s->on || s->paused)
			continue;
		s->time += dt * s->speed;
		if (s->loop && s->length > 0)
			s->time = fmodf(s->time, s->length);
		else if (!s->loop && s->time >= s->length) {
			cb = s->end_cb;
			s->end_cb = 0;
			stop_slot(s);
			call_back(cb, NULL, NULL);
			release(&cb);
		}
	}
}

/* Sound: the length of a PCM WAV file, 0 for anything else. */
static float wav_length(const char *url)
{
	FILE *f = url ? fopen(url, "rb") : NULL;
	unsigned char head[12], chunk[8], fmt[16];
	uint32_t size, rate = 0;
	float length = 0;
	if (f && fread(head, 1, 12, f) == 12 && !memcmp(head, "RIFF", 4) && !memcmp(head + 8, "WAVE", 4))
		while (fread(chunk, 1, 8, f) == 8) {
			memcpy(&size, chunk + 4, 4);
			if (!memcmp(chunk, "data", 4)) {
				length = rate ? (float)size / rate : 0;
				break;
			}
			if (!memcmp(chunk, "fmt ", 4) && size >= 16 && fread(fmt, 1, 16, f) == 16) {
				if (fmt[0] == 1 && fmt[1] == 0)
					memcpy(&rate, fmt + 8, 4);
				size -= 16;
			}
			fseek(f, size + (size & 1), SEEK_CUR);
		}
	if (f)
		fclose(f);
	return length;
}

Sound *new_Sound(const char *url)
{
	Sound *s = malloc(sizeof *s);
	*s = (Sound){copy(url ? url : ""), wav_length(url)};
	return s;
}

void delete_Sound(Sound *s)
{
	free(s->url);
	free(s);
}

Voice *Sound_play(Sound *s)
{
	Voice *v = calloc(1, sizeof *v);
	v->length = s->length;
	v->volume = 1;
	v->next = voices;
	return voices = v;
}

void Voice_set_volume(Voice *v, float volume) { v->volume = volume; }
float Voice_get_volume(Voice *v) { return v->volume; }
void Voice_pause(Voice *v, int pause) { v->paused = pause; }
int Voice_is_paused(Voice *v) { return v->paused; }
void Voice_stop(Voice *v) { v->stopped = 1; }
float Voice_get_offset(Voice *v) { return v->offset; }
void Voice_set_offset(Voice *v, float offset) { v->offset = offset; }
float Voice_get_length(Voice *v) { return v->length; }

/* Sound emitters */
static void trace_params(const char *call, Node *n, Sound *s, Params *p)
{
	trace("%s %s %s %g %d %g %g %d %d %g %d %d %d %d %d %d %d %d %d %d", call, n->name, s->url, p->volume, p->sound3d,
	      p->range_near, p->range_far, p->att_func, p->doppler, p->doppler_boost, p->playback_mode, p->loop,
	      p->use_pitch, p->pitch_modulation, p->use_volume, p->volume_modulation, p->use_eq, p->equalizer,
	      p->use_cone, p->cone);
}

/* Named name, or else after its sound. */
Node *new_SoundEmitter__SWIG_0(Node *parent, F4x3 m, Sound *s, Params *p, const char *name)
{
	if (null_arg(0, s, "sound") || null_arg(0, p, "arg3") || null_arg(0, name, "name"))
		return NULL;
	Node *n = node_new(5, name, parent, m);
	trace_params("new_SoundEmitter", n, s, p);
	return n;
}

Node *new_SoundEmitter__SWIG_1(Node *parent, F4x3 m, Sound *s, Params *p) { return new_SoundEmitter__SWIG_0(parent, m, s, p, s ? s->url : ""); }

void SoundEmitter_set_params(Node *n, Sound *s, Params *p)
{
	if (!null_arg(0, s, "s") && !null_arg(0, p, "p"))
		trace_params("SoundEmitter_set_params", n, s, p);
}

void SoundEmitter_play__SWIG_0(Node *n, float time_shift) { trace("SoundEmitter_play %s %g", n->name, time_shift); }
void SoundEmitter_play__SWIG_1(Node *n) { SoundEmitter_play__SWIG_0(n, 0); }
void SoundEmitter_pause(Node *n, int pause) { trace("SoundEmitter_pause %s %d", n->name, pause); }
void SoundEmitter_stop(Node *n) { trace("SoundEmitter_stop %s", n->name); }

/* One frame: animations advance by dt x speed, playing voices by dt. */
void media_update(float dt)
{
	Node **all;
	int count = all_nodes(&all);
	advance(&scene.root->anim, dt);
	for (int i = 0; i < count; i++)
		advance(&all[i]->anim, dt);
	free(all);
	for (Voice *v = voices; v; v = v->next)
		if (!v->paused && !v->stopped && (v->offset += dt) >= v->length) {
			v->offset = v->length;
			v->stopped = 1;
		}
}
