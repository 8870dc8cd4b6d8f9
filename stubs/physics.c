/* Stand-in for the engine: scene queries, physics bodies, joints, notifications and timed moves.
 * Every node but the root is a sphere of radius 1 at its world position. */
#include "live.h"

typedef struct { F3 pos, normal; float depth; Node *hit_node; Material *material; } TraceResult;
typedef struct { Node *node; F3 pos, normal; float depth, key; } Hit;
typedef struct Joint { Node *a, *b; char *name; int removed; struct Joint *next; } Joint;

enum { TIME, PROXIMITY, GHOST, CONTACT, REPOSITION };
typedef struct Note {
	int kind, ended, count;
	Node *node, *target, **inside;
	float range, due, time, duration;
	char *tag;
	F4x3 from, to;
	uint32_t enter, leave;
	struct Note *next;
} Note;

static Joint *joints;
static Note *notes;

void physics_reset(void) { joints = NULL; notes = NULL; }

static F3 add(F3 a, F3 b) { return (F3){a.x + b.x, a.y + b.y, a.z + b.z}; }
static F3 sub(F3 a, F3 b) { return (F3){a.x - b.x, a.y - b.y, a.z - b.z}; }
static F3 scale(F3 a, float s) { return (F3){a.x * s, a.y * s, a.z * s}; }
static float dot(F3 a, F3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
static float length(F3 a) { return sqrtf(dot(a, a)); }
static F3 cross(F3 a, F3 b) { return (F3){a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x}; }
static F3 center(Node *n) { return translation(world(n)); }

/* Every node but the root, depth first; a list, so that callbacks may change the tree. */
int all_nodes(Node ***out)
{
	int n = 0;
	*out = NULL;
	for (Node *c = scene.root->first; c; c = next_in_tree(c, scene.root)) {
		*out = realloc(*out, (n + 1) * sizeof **out);
		(*out)[n++] = c;
	}
	return n;
}

static int solid(Node *n) { return n->body.enabled && n->body.response; }

static int by_key(const void *a, const void *b)
{
	float d = ((const Hit *)a)->key - ((const Hit *)b)->key;
	return (d > 0) - (d < 0);
}

/* Sweeps a sphere of the radius from o along dir for len (a ray when the radius is 1), or with
 * len < 0 finds the nodes within the radius of o; nearest first. */
static int query(F3 o, F3 dir, float len, float radius, const char *tag, Node *exclude, Hit **out)
{
	Node **all;
	int count = all_nodes(&all), n = 0;
	*out = malloc((count + 1) * sizeof **out);
	for (int i = 0; i < count; i++) {
		Node *c = all[i];
		F3 at = center(c), to = sub(at, o);
		Hit h = {c};
		if (c == exclude || !solid(c) || (*tag && !prop_find(&c->tags, tag)))
			continue;
		if (len >= 0) {
			float b = dot(to, dir), off = dot(to, to) - b * b;
			if (off > radius * radius)
				continue;
			h.key = h.depth = b - sqrtf(radius * radius - off);
			if (h.depth < 0 || h.depth > len)
				continue;
			h.normal = scale(sub(add(o, scale(dir, h.depth)), at), 1 / radius);
		} else {
			h.key = length(to);
			if (h.key > radius)
				continue;
			h.normal = h.key > 0 ? scale(to, -1 / h.key) : (F3){0, 0, 1};
			h.depth = radius - h.key;
		}
		h.pos = add(at, h.normal);
		(*out)[n++] = h;
	}
	free(all);
	qsort(*out, n, sizeof **out, by_key);
	return n;
}

static void set_result(TraceResult *r, Hit *h) { *r = (TraceResult){h->pos, h->normal, h->depth, h->node, &h->node->mat}; }

static int fill_array(Hit *hits, int n, WrapArray *a)
{
	TraceResult **results = calloc(n + 1, sizeof *results);
	for (int i = 0; i < n; i++)
		set_result(results[i] = malloc(sizeof **results), &hits[i]);
	*a = (WrapArray){results, n, 1};
	free(hits);
	return n > 0;
}

static int fill_one(Hit *hits, int n, TraceResult *r)
{
	if (n)
		set_result(r, &hits[0]);
	free(hits);
	return n > 0;
}

static int ray(F3 o, F3 dir, float len, const char *tag, Node *exclude, Hit **hits)
{
	*hits = NULL;
	return null_arg(0, tag, "ray_tag") ? 0 : query(o, dir, len, 1, tag, exclude, hits);
}

/* A sphere of radius 1 swept from start to end meets the spheres whose centres come within 2. */
static int sweep(ModelRef *mdl, F4x3 start, F4x3 end, const char *tag, Node *exclude, Hit **hits)
{
	F3 o = translation(start), d = sub(translation(end), o);
	float len = length(d);
	*hits = NULL;
	if (null_arg(0, mdl, "mdl") || null_arg(0, tag, "ray_tag"))
		return 0;
	return query(o, len > 0 ? scale(d, 1 / len) : d, len, 2, tag, exclude, hits);
}

static int overlap(ModelRef *mdl, F4x3 pos, const char *tag, Node *exclude, Hit **hits)
{
	*hits = NULL;
	if (null_arg(0, mdl, "mdl") || null_arg(0, tag, "ray_tag"))
		return 0;
	return query(translation(pos), (F3){0}, -1, 2, tag, exclude, hits);
}

int Scene_cast_ray__SWIG_0(Scene *s, F3 o, F3 dir, float len, WrapArray *a)
{
	Hit *h;
	int n = ray(o, dir, len, "", NULL, &h);
	return fill_array(h, n, a);
}

int Scene_cast_ray__SWIG_1(Scene *s, F3 o, F3 dir, float len, TraceResult *r)
{
	Hit *h;
	int n = ray(o, dir, len, "", NULL, &h);
	return fill_one(h, n, r);
}

int Scene_cast_ray__SWIG_2(Scene *s, F3 o, F3 dir, float len, const char *tag, Node *exclude, WrapArray *a)
{
	Hit *h;
	int n = ray(o, dir, len, tag, exclude, &h);
	return fill_array(h, n, a);
}

int Scene_cast_ray__SWIG_3(Scene *s, F3 o, F3 dir, float len, const char *tag, Node *exclude, TraceResult *r)
{
	Hit *h;
	int n = ray(o, dir, len, tag, exclude, &h);
	return fill_one(h, n, r);
}

int Scene_cast_shape__SWIG_0(Scene *s, ModelRef *mdl, F4x3 start, F4x3 end, const char *tag, Node *exclude, WrapArray *a)
{
	Hit *h;
	int n = sweep(mdl, start, end, tag, exclude, &h);
	return fill_array(h, n, a);
}

int Scene_cast_shape__SWIG_1(Scene *s, ModelRef *mdl, F4x3 start, F4x3 end, const char *tag, Node *exclude, TraceResult *r)
{
	Hit *h;
	int n = sweep(mdl, start, end, tag, exclude, &h);
	return fill_one(h, n, r);
}

int Scene_test_collisions__SWIG_0(Scene *s, ModelRef *mdl, F4x3 pos, const char *tag, Node *exclude, WrapArray *a)
{
	Hit *h;
	int n = overlap(mdl, pos, tag, exclude, &h);
	return fill_array(h, n, a);
}

int Scene_test_collisions__SWIG_1(Scene *s, ModelRef *mdl, F4x3 pos, const char *tag, Node *exclude, TraceResult *r)
{
	Hit *h;
	int n = overlap(mdl, pos, tag, exclude, &h);
	return fill_one(h, n, r);
}

WrapArray *Scene_find_nodes(Scene *s, F3 pos, float range, const char *tag)
{
	Hit *h;
	if (null_arg(0, tag, "tag"))
		return NULL;
	int n = query(pos, (F3){0}, -1, range, tag, NULL, &h);
	Node **nodes = calloc(n + 1, sizeof *nodes);
	for (int i = 0; i < n; i++)
		nodes[i] = h[i].node;
	free(h);
	return new__Wrap_Array__SWIG_0(nodes, n, 1);
}

/* Trace results and materials */
TraceResult *new_TraceResult(void) { return calloc(1, sizeof(TraceResult)); }
void delete_TraceResult(TraceResult *r) { free(r); }
void TraceResult_pos_set(TraceResult *r, F3 v) { r->pos = v; }
F3 TraceResult_pos_get(TraceResult *r) { return r->pos; }
void TraceResult_normal_set(TraceResult *r, F3 v) { r->normal = v; }
F3 TraceResult_normal_get(TraceResult *r) { return r->normal; }
void TraceResult_depth_set(TraceResult *r, float v) { r->depth = v; }
float TraceResult_depth_get(TraceResult *r) { return r->depth; }
void TraceResult_hit_node_set(TraceResult *r, Node *n) { r->hit_node = n; }
Node *TraceResult_hit_node_get(TraceResult *r) { return r->hit_node; }
void TraceResult_material_set(TraceResult *r, Material *m) { r->material = m; }
Material *TraceResult_material_get(TraceResult *r) { return r->material; }

Props *PhysicsMaterial_get_properties(Material *m) { return &m->props; }
float PhysicsMaterial_get_dynamic_friction(Material *m) { return m->dynamic_friction; }
float PhysicsMaterial_get_static_friction(Material *m) { return m->static_friction; }
float PhysicsMaterial_get_restitution(Material *m) { return m->restitution; }

void host_set_material(Node *n, float dynamic_friction, float static_friction, float restitution)
{
	n->mat.dynamic_friction = dynamic_friction;
	n->mat.static_friction = static_friction;
	n->mat.restitution = restitution;
}

Props *host_material_properties(Node *n) { return &n->mat.props; }

/* Bodies: a model is the node whose shape it is. */
float PhyObject_get_scaling_factor(Body *b)
{
	F4x3 w = world(b->node);
	return length((F3){w.m[0][0], w.m[1][0], w.m[2][0]});
}

int PhyObject_get_motion_mode(Body *b) { return b->mode; }
void PhyObject_change_motion_mode(Body *b, int mode) { b->mode = mode; }
void PhyObject_set_linear_velocity(Body *b, F3 v) { b->lin = v; }
void PhyObject_set_angular_velocity(Body *b, F3 v) { b->ang = v; }
F3 PhyObject_get_linear_velocity(Body *b) { return b->lin; }
F3 PhyObject_get_angular_velocity(Body *b) { return b->ang; }
void PhyObject_add_force(Body *b, F3 f) { b->force = add(b->force, f); }
void PhyObject_add_torque(Body *b, F3 t) { b->torque = add(b->torque, t); }
void PhyObject_set_enabled(Body *b, int on) { b->enabled = on; }
void PhyObject_set_collision_response(Body *b, int on) { b->response = on; }
int PhyObject_get_collision_response(Body *b) { return b->response; }

void PhyObject_add_force_at_pos(Body *b, F3 f, F3 pos)
{
	b->force = add(b->force, f);
	b->torque = add(b->torque, cross(sub(pos, center(b->node)), f));
}

ModelRef *new_ref_IPhysicsModel__SWIG_0(void) { return calloc(1, sizeof(ModelRef)); }

ModelRef *new_ref_IPhysicsModel__SWIG_1(Node *model)
{
	ModelRef *r = new_ref_IPhysicsModel__SWIG_0();
	r->model = model;
	return r;
}

void delete_ref_IPhysicsModel(ModelRef *r) { free(r); }
ModelRef *PhyObject_get_model(Body *b) { return new_ref_IPhysicsModel__SWIG_1(b->model); }

void PhyObject_change_model(Body *b, ModelRef *r)
{
	if (null_arg(0, r, "mod"))
		return;
	b->model = r->model;
	trace("PhyObject_change_model %s %s", nm(b->node), nm(r->model));
}

Joint *PhyObject_find_attached_joint(Body *b, const char *name)
{
	if (null_arg(0, name, "name"))
		return NULL;
	for (Joint *j = joints; j; j = j->next)
		if (!j->removed && (j->a == b->node || j->b == b->node) && !strcmp(j->name, name))
			return j;
	return NULL;
}

/* Joints: one made by code is named A-B after its nodes. */
static Joint *joint_new(Node *a, Node *b)
{
	Joint *j = calloc(1, sizeof *j);
	j->a = a;
	j->b = b;
	j->name = malloc(strlen(nm(a)) + strlen(nm(b)) + 2);
	sprintf(j->name, b ? "%s-%s" : "%s", nm(a), nm(b));
	j->next = joints;
	return joints = j;
}

Joint *new_Joint(int type, Node *a, Node *b, F4x3 pivot, int disable_collisions)
{
	Joint *j = joint_new(a, b);
	trace("new_Joint %s %d " MF " %d", j->name, type, M12(pivot), disable_collisions);
	return j;
}

char *Joint_name_get(Joint *j) { return copy(j->name); }
void Joint_set_linear_limit(Joint *j, int axis, float lo, float hi) { trace("Joint_set_linear_limit %s %d %g %g", j->name, axis, lo, hi); }
void Joint_set_angular_limit(Joint *j, int axis, float lo, float hi) { trace("Joint_set_angular_limit %s %d %g %g", j->name, axis, lo, hi); }
void Joint_set_linear_motor(Joint *j, int axis, float v, float impulse) { trace("Joint_set_linear_motor %s %d %g %g", j->name, axis, v, impulse); }
void Joint_set_angular_motor(Joint *j, int axis, float v, float impulse) { trace("Joint_set_angular_motor %s %d %g %g", j->name, axis, v, impulse); }
void Joint_set_breakable(Joint *j, int breakable, float limit) { trace("Joint_set_breakable %s %d %g", j->name, breakable, limit); }
void Joint_update_pivot(Joint *j, F4x3 p, int a, int b) { trace("Joint_update_pivot %s " MF " %d %d", j->name, M12(p), a, b); }

void Joint_remove(Joint *j)
{
	j->removed = 1;
	trace("Joint_remove %s", j->name);
}

Joint *new_DynamicCharacterController(Node *n) { return joint_new(n, NULL); }
void DynamicCharacterController_set_floor(Joint *j, Node *floor) { trace("DynamicCharacterController_set_floor %s %s", j->name, nm(floor)); }

void DynamicCharacterController_set_rotation(Joint *j, F3x3 r)
{
	F4x3 w = world(j->a);
	for (int i = 0; i < 3; i++)
		memcpy(w.m[i], r.m[i], sizeof r.m[i]);
	set_world(j->a, w);
}

/* Notifications and timed moves: each keeps its callbacks' GCHandles until it ends. */
static Note *note_new(int kind, Node *node, Node *target, float range, uint32_t enter, uint32_t leave)
{
	Note *t = calloc(1, sizeof *t), **at = &notes;
	*t = (Note){kind, 0, 0, node, target, NULL, range};
	t->enter = enter;
	t->leave = leave;
	while (*at)
		at = &(*at)->next;
	return *at = t;
}

static void end_note(Note *t)
{
	t->ended = 1;
	release(&t->enter);
	release(&t->leave);
}

static Note *proximity(Node *node, float range, const char *tag, Node *target, uint32_t enter, uint32_t leave)
{
	Note *t = note_new(PROXIMITY, node, target, range, enter, leave);
	if (null_arg(0, tag, "tagname")) {
		end_note(t);
		return NULL;
	}
	t->tag = copy(tag);
	return t;
}

Note *Scene_register_proximity_notification__SWIG_0(Scene *s, Node *node, float range, const char *tag, Node *target, uint32_t enter, uint32_t leave)
{
	return proximity(node, range, tag, target, enter, leave);
}

Note *Scene_register_proximity_notification__SWIG_1(Scene *s, Node *node, float range, const char *tag, Node *target, uint32_t enter)
{
	return proximity(node, range, tag, target, enter, 0);
}

Note *Scene_register_ghost_notification__SWIG_0(Scene *s, Node *ghost, uint32_t enter, Node *target, uint32_t leave)
{
	return note_new(GHOST, ghost, target, 2, enter, leave);
}

Note *Scene_register_ghost_notification__SWIG_1(Scene *s, Node *ghost, uint32_t enter, Node *target)
{
	return note_new(GHOST, ghost, target, 2, enter, 0);
}

Note *Scene_register_contact_notification(Scene *s, Node *node, float threshold, Node *target, uint32_t cb)
{
	return note_new(CONTACT, node, target, threshold, cb, 0);
}

Note *Scene_register_time_notification(Scene *s, float time, NodeScript *target, uint32_t cb)
{
	Note *t = note_new(TIME, NULL, NULL, 0, cb, 0);
	t->due = scene.time + time;
	return t;
}

void Scene_unregister_proximity_notification(Scene *s, Note *t) { end_note(t); }
void Scene_unregister_ghost_notification(Scene *s, Note *t) { end_note(t); }
void Scene_unregister_contact_notification(Scene *s, Note *t) { end_note(t); }
void Scene_unregister_time_notification(Scene *s, Note *t) { end_note(t); }

static Note *reposition(Node *n, float time, F4x3 local, uint32_t cb)
{
	Note *t = note_new(REPOSITION, n, NULL, 0, cb, 0);
	t->duration = time;
	t->from = n->local;
	t->to = local;
	return t;
}

Note *Node_reposition_node_local(Node *n, float time, F4x3 m, NodeScript *target, uint32_t cb)
{
	return reposition(n, time, m, cb);
}

Note *Node_reposition_node_world(Node *n, float time, F4x3 m, NodeScript *target, uint32_t cb)
{
	return reposition(n, time, local_of(n, m), cb);
}

void Node_end_node_reposition(Node *n, Note *t) { end_note(t); }

/* One frame */
static void move(Body *b, float dt)
{
	if (b->mode == 1 && b->enabled) {
		b->lin = add(b->lin, scale(b->force, dt));
		b->ang = add(b->ang, scale(b->torque, dt));
		F4x3 w = world(b->node);
		F3 at = add(translation(w), scale(b->lin, dt)), u = b->ang;
		float angle = length(u) * dt, c = cosf(angle), s = sinf(angle), k = 1 - c;
		if (angle > 0) {
			u = scale(u, 1 / length(u));
			F4x3 r = {{{c + u.x * u.x * k, u.x * u.y * k - u.z * s, u.x * u.z * k + u.y * s, 0},
			           {u.y * u.x * k + u.z * s, c + u.y * u.y * k, u.y * u.z * k - u.x * s, 0},
			           {u.z * u.x * k - u.y * s, u.z * u.y * k + u.x * s, c + u.z * u.z * k, 0}}};
			w = mul(r, w);
		}
		w.m[0][3] = at.x;
		w.m[1][3] = at.y;
		w.m[2][3] = at.z;
		set_world(b->node, w);
	}
	b->force = b->torque = (F3){0};
}

/* Fires the callback of an ending note once, then frees its handle. */
static void finish(Note *t)
{
	uint32_t cb = t->enter;
	t->enter = 0;
	end_note(t);
	call_back(cb, NULL, NULL);
	release(&cb);
}

static int inside(Note *t, Node *c, float *speed)
{
	float d = length(sub(center(c), center(t->node)));
	*speed = length(sub(c->body.lin, t->node->body.lin));
	if (t->kind == PROXIMITY)
		return d <= t->range && (!*t->tag || prop_find(&c->tags, t->tag));
	return d < 2 && solid(c) && (t->kind == GHOST || *speed >= t->range);
}

/* Enter and leave fire on change. */
static void watch(Note *t, Node **all, int count)
{
	for (int i = 0; i < count && !t->ended; i++) {
		float speed;
		int now = all[i] != t->node && inside(t, all[i], &speed), was = 0;
		for (int k = 0; k < t->count; k++)
			if (t->inside[k] == all[i])
				was = 1;
		if (now && !was) {
			t->inside = realloc(t->inside, (t->count + 1) * sizeof *t->inside);
			t->inside[t->count++] = all[i];
			call_back(t->enter, all[i], t->kind == CONTACT ? &speed : NULL);
		}
	}
	for (int k = 0; k < t->count && !t->ended; k++) {
		int still = 0;
		for (int i = 0; i < count; i++)
			if (t->inside[k] == all[i] && all[i]->parent)
				still = 1;
		float speed;
		if (!still || !inside(t, t->inside[k], &speed)) {
			Node *gone = t->inside[k];
			t->inside[k--] = t->inside[--t->count];
			call_back(t->leave, gone, NULL);
		}
	}
}

static void step(Note *t, float dt, Node **all, int count)
{
	if (t->kind == TIME && scene.time >= t->due)
		finish(t);
	else if (t->kind == REPOSITION) {
		t->time += dt;
		float k = t->duration > t->time ? t->time / t->duration : 1;
		for (int i = 0; i < 3; i++)
			for (int j = 0; j < 4; j++)
				t->node->local.m[i][j] = t->from.m[i][j] + (t->to.m[i][j] - t->from.m[i][j]) * k;
		if (k >= 1)
			finish(t);
	} else if (t->kind != TIME)
		watch(t, all, count);
}

void physics_update(float dt)
{
	Node **all;
	int count = all_nodes(&all);
	for (int i = 0; i < count; i++)
		move(&all[i]->body, dt);
	for (int kind = TIME; kind <= REPOSITION; kind++)
		for (Note *t = notes; t; t = t->next)
			if (t->kind == kind && !t->ended)
				step(t, dt, all, count);
	for (Note **at = &notes; *at;)
		if ((*at)->ended)
			*at = (*at)->next;
		else
			at = &(*at)->next;
	free(all);
}
