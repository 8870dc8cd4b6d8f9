/* Stand-in for the engine (a host program that is not rebuilt): the native library "Live" that
 * the Engine wrappers call. Plain state in memory, every result computed from what the callers
 * gave; what no API reads back is appended to a trace that the host reads. Built into libLive.so
 * without linking libmono: the Mono API symbols come from the running mono process. */
#ifndef LIVE_H
#define LIVE_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include <mono/metadata/object.h>
#include <mono/metadata/class.h>
#include <mono/metadata/reflection.h>
#include <mono/metadata/loader.h>

typedef struct { float x, y, z; } F3;
typedef struct { float x, y, z, w; } F4;
typedef struct { float m[3][3]; } F3x3;
typedef struct { float m[3][4]; } F4x3; /* rows, translation in column 3 */

/* Trace arguments: a matrix's twelve floats. */
#define MF "%g %g %g %g %g %g %g %g %g %g %g %g"
#define M12(a) (a).m[0][0], (a).m[0][1], (a).m[0][2], (a).m[0][3], (a).m[1][0], (a).m[1][1], \
	(a).m[1][2], (a).m[1][3], (a).m[2][0], (a).m[2][1], (a).m[2][2], (a).m[2][3]

/* A list of keys; a property table (NodeProperties) keeps a GCHandle to each value. */
typedef struct Prop { char *key; uint32_t value; float length; struct Prop *next; } Prop;
typedef struct { Prop *first; } Props;

typedef struct Node Node;
typedef struct { float dynamic_friction, static_friction, restitution; Props props; } Material;
typedef struct { Node *node, *model; int mode, enabled, response; F3 lin, ang, force, torque; } Body;
typedef struct { Node *model; } ModelRef;                 /* ref_IPhysicsModel */
typedef struct { void *data; int length, owned; } WrapArray; /* _Wrap_Array */

enum { SLOTS = 8 };
typedef struct {
	int on, loop, paused, ramping;
	float time, length, speed, ramp_left;
	uint32_t end_cb, ramp_cb;
} Slot;
typedef struct { Node *node; Slot slot[SLOTS]; Props anims; } Runner; /* SimpleAnimationRunner */

typedef struct NodeScript { Node *node; struct Scene *scene; } NodeScript;

struct Node {
	int type, visible;
	char *name;
	Node *parent, *first, *next;
	F4x3 local;
	Props tags, props;
	Material mat;
	Body body;
	Runner anim;
	uint32_t script;
	NodeScript *ns;
};

typedef struct Scene { Node *root; float time; } Scene;

extern Scene scene;
extern uint32_t callback_error;

/* scene.c */
void trace(const char *fmt, ...);
const char *nm(const Node *n);
int null_arg(int lowinput, const void *p, const char *param);
char *copy(const char *s);
Node *node_new(int type, const char *name, Node *parent, F4x3 local);
Node *next_in_tree(Node *n, Node *top);
F4x3 identity(void);
F4x3 mul(F4x3 a, F4x3 b);
F4x3 inverse(F4x3 a);
F4x3 world(Node *n);
F4x3 local_of(Node *n, F4x3 w);
void set_world(Node *n, F4x3 w);
F3 translation(F4x3 a);
Prop *prop_find(Props *props, const char *key);
Prop *prop_add(Props *props, const char *key);
MonoObject *make_node(Node *n);
Node *node_of(MonoObject *obj);
void call_back(uint32_t handle, Node *node, float *speed);
void release(uint32_t *handle);
Node *Scene_spawn__SWIG_0(Scene *s, Node *parent, const char *scene_name, const char *name, F4x3 m);
WrapArray *new__Wrap_Array__SWIG_0(void *data, int length, int owned);

int all_nodes(Node ***out);

/* the other parts' share of a frame and of a new world */
void physics_update(float dt);
void media_update(float dt);
void input_update(void);
void physics_reset(void);
void media_reset(void);
void input_reset(void);
void editor_register(void);

#endif
