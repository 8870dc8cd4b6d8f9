/* Stand-in for the engine: the world, the trace, the Mono glue, scripts on nodes, the scene graph,
 * transforms, tags, properties and spawning. */
#include <stdarg.h>
#include <stdio.h>
#include "live.h"

Scene scene;
uint32_t callback_error;
static MonoClass *node_class, *script_class, *marker_class;
static MonoMethod *make_method, *set_cptr_method;
static char *trace_text;
static size_t trace_len, trace_size;
typedef void (*ArgumentNullCallback)(const char *message, const char *param);
static ArgumentNullCallback argument_null[2];

void trace(const char *fmt, ...)
{
	char line[1024];
	va_list ap;
	va_start(ap, fmt);
	int n = vsnprintf(line, sizeof line - 1, fmt, ap);
	va_end(ap);
	if (n > (int)sizeof line - 2)
		n = sizeof line - 2;
	line[n++] = '\n';
	if (trace_len + n + 1 > trace_size) {
		trace_size = (trace_len + n + 1) * 2;
		trace_text = realloc(trace_text, trace_size);
	}
	memcpy(trace_text + trace_len, line, n);
	trace_len += n;
	trace_text[trace_len] = 0;
}

char *host_trace(void)
{
	char *text = copy(trace_len ? trace_text : "");
	trace_len = 0;
	return text;
}

const char *nm(const Node *n) { return n ? n->name : "(null)"; }

char *copy(const char *s) { return s ? strcpy(malloc(strlen(s) + 1), s) : NULL; }

/* SWIG's rule: a null string or reference argument raises ArgumentNullException through the
 * callback that the wrappers' module registered. */
void SWIGRegisterArgumentNullCallback_Live(ArgumentNullCallback cb) { argument_null[0] = cb; }
void SWIGRegisterArgumentNullCallback_LowInput(ArgumentNullCallback cb) { argument_null[1] = cb; }

int null_arg(int lowinput, const void *p, const char *param)
{
	if (p)
		return 0;
	argument_null[lowinput]("Value cannot be null.", param);
	return 1;
}

/* Matrices */
F4x3 identity(void) { return (F4x3){{{1, 0, 0, 0}, {0, 1, 0, 0}, {0, 0, 1, 0}}}; }
F3 translation(F4x3 a) { return (F3){a.m[0][3], a.m[1][3], a.m[2][3]}; }

F4x3 mul(F4x3 a, F4x3 b)
{
	F4x3 r;
	for (int i = 0; i < 3; i++)
		for (int j = 0; j < 4; j++)
			r.m[i][j] = a.m[i][0] * b.m[0][j] + a.m[i][1] * b.m[1][j] + a.m[i][2] * b.m[2][j] + (j == 3 ? a.m[i][3] : 0);
	return r;
}

F4x3 inverse(F4x3 a)
{
	F4x3 r;
	float (*m)[4] = a.m;
	for (int i = 0; i < 3; i++)
		for (int j = 0; j < 3; j++) /* cofactor of m[j][i], transposed */
			r.m[i][j] = m[(j + 1) % 3][(i + 1) % 3] * m[(j + 2) % 3][(i + 2) % 3] - m[(j + 1) % 3][(i + 2) % 3] * m[(j + 2) % 3][(i + 1) % 3];
	float det = m[0][0] * r.m[0][0] + m[0][1] * r.m[1][0] + m[0][2] * r.m[2][0];
	for (int i = 0; i < 3; i++) {
		for (int j = 0; j < 3; j++)
			r.m[i][j] /= det;
		r.m[i][3] = -(r.m[i][0] * m[0][3] + r.m[i][1] * m[1][3] + r.m[i][2] * m[2][3]);
	}
	return r;
}

F4x3 world(Node *n) { return n->parent ? mul(world(n->parent), n->local) : n->local; }
F4x3 local_of(Node *n, F4x3 w) { return n->parent ? mul(inverse(world(n->parent)), w) : w; }
void set_world(Node *n, F4x3 w) { n->local = local_of(n, w); }

/* Property tables and tag lists */
Prop *prop_find(Props *props, const char *key)
{
	for (Prop *p = props->first; p; p = p->next)
		if (!strcmp(p->key, key))
			return p;
	return NULL;
}

Prop *prop_add(Props *props, const char *key)
{
	Prop *p = prop_find(props, key);
	if (!p) {
		p = calloc(1, sizeof *p);
		p->key = copy(key);
		p->next = props->first;
		props->first = p;
	}
	return p;
}

/* The scene graph */
static void unlink_node(Node *n)
{
	if (!n->parent)
		return;
	Node **at = &n->parent->first;
	while (*at != n)
		at = &(*at)->next;
	*at = n->next;
	n->parent = n->next = NULL;
}

static void link_node(Node *n, Node *parent)
{
	Node **at = &parent->first;
	while (*at)
		at = &(*at)->next;
	*at = n;
	n->parent = parent;
}

Node *node_new(int type, const char *name, Node *parent, F4x3 local)
{
	Node *n = calloc(1, sizeof *n);
	n->type = type;
	n->name = copy(name ? name : "");
	n->local = local;
	n->visible = n->body.enabled = n->body.response = 1;
	n->body.node = n->body.model = n->anim.node = n;
	if (parent || scene.root)
		link_node(n, parent ? parent : scene.root);
	return n;
}

/* Depth first, below top only. */
Node *next_in_tree(Node *n, Node *top)
{
	if (n->first)
		return n->first;
	for (; n != top; n = n->parent)
		if (n->next)
			return n->next;
	return NULL;
}

/* Mono glue: wrappers made by Node.make, callbacks through Engine.Delegate's callback field. A
 * P/Invoke leaves the thread GC safe; managed code that the stand-in runs from one (and the
 * P/Invokes that this code makes in turn) needs it back in the GC unsafe state. */
void *mono_threads_enter_gc_unsafe_region(void **stackdata);
void mono_threads_exit_gc_unsafe_region(void *cookie, void **stackdata);

static MonoObject *invoke(MonoMethod *method, void *obj, void **args, MonoObject *delegate)
{
	void *stackdata, *cookie = mono_threads_enter_gc_unsafe_region(&stackdata);
	MonoObject *exc = NULL, *ret = delegate ? mono_runtime_delegate_invoke(delegate, args, &exc) : mono_runtime_invoke(method, obj, args, &exc);
	if (exc && !callback_error)
		callback_error = mono_gchandle_new(exc, 0);
	mono_threads_exit_gc_unsafe_region(cookie, &stackdata);
	return ret;
}

MonoObject *make_node(Node *n)
{
	MonoBoolean owner = 0;
	void *args[] = {&n, &owner};
	return n ? invoke(make_method, NULL, args, NULL) : NULL;
}

Node *node_of(MonoObject *obj)
{
	struct { void *wrapper, *handle; } ref = {0};
	if (obj)
		mono_field_get_value(obj, mono_class_get_field_from_name(node_class, "swigCPtr"), &ref);
	return ref.handle;
}

void call_back(uint32_t handle, Node *node, float *speed)
{
	MonoObject *holder = handle ? mono_gchandle_get_target(handle) : NULL, *cb = NULL;
	if (!holder)
		return;
	mono_field_get_value(holder, mono_class_get_field_from_name(mono_object_get_class(holder), "callback"), &cb);
	void *args[] = {make_node(node), speed};
	invoke(NULL, NULL, node ? args : NULL, cb);
}

void release(uint32_t *handle)
{
	if (*handle)
		mono_gchandle_free(*handle);
	*handle = 0;
}

/* The host's part */
Node *host_start(uint32_t node_type)
{
	MonoType *t = mono_reflection_type_get_type((MonoReflectionType *)mono_gchandle_get_target(node_type));
	node_class = mono_class_from_mono_type(t);
	MonoImage *image = mono_class_get_image(node_class);
	script_class = mono_class_from_name(image, "Engine", "NodeScript");
	marker_class = mono_class_from_name(image, "Engine", "NodePropertyAttribute");
	make_method = mono_class_get_method_from_name(node_class, "make", 2);
	set_cptr_method = mono_class_get_method_from_name(script_class, "set_cptr", 1);
	editor_register();
	scene.root = NULL;
	scene.root = node_new(0, "root", NULL, identity());
	scene.time = 0;
	trace_len = 0;
	physics_reset();
	media_reset();
	input_reset();
	return scene.root;
}

Node *host_add_node(Node *parent, int type, const char *name) { return node_new(type, name, parent, identity()); }

/* Keeps the script's GCHandle on the node, gives the script its native NodeScript, and fills its
 * [NodeProperty] fields from the node's properties of the same name and type. */
void host_attach_script(Node *n, uint32_t script)
{
	NodeScript *ns = calloc(1, sizeof *ns);
	ns->node = n;
	ns->scene = &scene;
	n->script = script;
	n->ns = ns;
	MonoObject *obj = mono_gchandle_get_target(script);
	void *args[] = {&ns};
	invoke(set_cptr_method, obj, args, NULL);
	for (MonoClass *k = mono_object_get_class(obj); k && k != script_class; k = mono_class_get_parent(k)) {
		void *iter = NULL;
		for (MonoClassField *f; (f = mono_class_get_fields(k, &iter));) {
			MonoCustomAttrInfo *attrs = mono_custom_attrs_from_field(k, f);
			Prop *p = prop_find(&n->props, mono_field_get_name(f));
			MonoObject *value = p && p->value ? mono_gchandle_get_target(p->value) : NULL;
			if (attrs && mono_custom_attrs_has_attr(attrs, marker_class) && value &&
			    mono_object_get_class(value) == mono_class_from_mono_type(mono_field_get_type(f)))
				mono_field_set_value(obj, f, mono_class_is_valuetype(mono_object_get_class(value)) ? mono_object_unbox(value) : (void *)value);
			if (attrs)
				mono_custom_attrs_free(attrs);
		}
	}
}

/* Advances the world by dt; gives back the first exception that script code run by the stand-in
 * threw. */
uint32_t host_update(float dt)
{
	scene.time += dt;
	physics_update(dt);
	media_update(dt);
	input_update();
	uint32_t error = callback_error;
	callback_error = 0;
	return error;
}

/* Nodes */
void *Node_SWIGUpcast(void *p) { return p; }
void *NodeScript_SWIGUpcast(void *p) { return p; }
void *Mesh_SWIGUpcast(void *p) { return p; }
void *Light_SWIGUpcast(void *p) { return p; }
void *Camera_SWIGUpcast(void *p) { return p; }
void *ParticleEmitter_SWIGUpcast(void *p) { return p; }
void *SoundEmitter_SWIGUpcast(void *p) { return p; }
void *DynamicCharacterController_SWIGUpcast(void *p) { return p; }

Scene *Node_env_get(Node *n) { return &scene; }
char *Node_name_get(Node *n) { return copy(n->name); }
char *Node___str__(Node *n) { return copy(n->name); }
Runner *Node_anim_get(Node *n) { return &n->anim; }
void *Node_script_get(Node *n) { return (void *)(uintptr_t)n->script; }
Props *Node_properties_get(Node *n) { return &n->props; }
Body *Node_get_physical(Node *n) { return &n->body; }
int get_node_type(Node *n) { return n->type; }
int Node_equals(Node *a, Node *b) { return a == b; }
Node *Node_get_parent(Node *n) { return n->parent; }
F4x3 Node_get_local_matrix(Node *n) { return n->local; }
F4x3 Node_get_world_matrix(Node *n) { return world(n); }
void Node_set_local_matrix(Node *n, F4x3 m) { n->local = m; }
void Node_set_world_matrix(Node *n, F4x3 m) { set_world(n, m); }

void Node_change_parent(Node *n, Node *parent)
{
	unlink_node(n);
	link_node(n, parent ? parent : scene.root);
}

void Node_remove(Node *n) { unlink_node(n); }

Node *Node_find_subnode(Node *n, const char *name)
{
	for (Node *c = n->first; c && name; c = c->next)
		if (!strcmp(c->name, name))
			return c;
	return NULL;
}

Node *Node_find_subnode_recursive(Node *n, const char *name)
{
	for (Node *c = n->first; c && name; c = next_in_tree(c, n))
		if (!strcmp(c->name, name))
			return c;
	return NULL;
}

Node *Node_lookup_node(Node *n, const char *path)
{
	char *names = copy(path), *save = NULL;
	if (!path)
		return NULL;
	for (char *name = strtok_r(names, "/", &save); name && n; name = strtok_r(NULL, "/", &save))
		n = Node_find_subnode(n, name);
	free(names);
	return n;
}

WrapArray *Node_get_subnodes(Node *n)
{
	Node **nodes = calloc(1, sizeof *nodes);
	int count = 0;
	for (Node *c = n->first; c; c = c->next) {
		nodes = realloc(nodes, (count + 1) * sizeof *nodes);
		nodes[count++] = c;
	}
	return new__Wrap_Array__SWIG_0(nodes, count, 1);
}

void Node_set_tag(Node *n, const char *tag)
{
	if (!null_arg(0, tag, "s"))
		prop_add(&n->tags, tag);
}

int Node_get_tag(Node *n, const char *tag) { return !null_arg(0, tag, "s") && prop_find(&n->tags, tag); }

void Node_clear_tag(Node *n, const char *tag)
{
	if (null_arg(0, tag, "s"))
		return;
	for (Prop **at = &n->tags.first; *at; at = &(*at)->next)
		if (!strcmp((*at)->key, tag)) {
			*at = (*at)->next;
			return;
		}
}

/* Scripts */
Node *NodeScript_get_node(NodeScript *ns) { return ns->node; }
Scene *NodeScript_get_scene(NodeScript *ns) { return ns->scene; }
void NodeScript_register_input_receiver(NodeScript *ns) { trace("NodeScript_register_input_receiver %s", nm(ns->node)); }

void delete_NodeScript(NodeScript *ns)
{
	if (ns->node->ns == ns)
		ns->node->ns = NULL;
	free(ns);
}

/* Properties: set keeps a new GCHandle to the value; get gives a new one when the value's class is
 * the requested type. */
void set_property_internal(const char *key, uint32_t value, Props *props)
{
	if (null_arg(0, key, "key"))
		return;
	Prop *p = prop_add(props, key);
	release(&p->value);
	MonoObject *target = mono_gchandle_get_target(value);
	p->value = target ? mono_gchandle_new(target, 0) : 0;
}

uint32_t get_property_internal__SWIG_1(const char *key, uint32_t type, Props *props)
{
	Prop *p = key ? prop_find(props, key) : NULL;
	MonoObject *value = p && p->value ? mono_gchandle_get_target(p->value) : NULL;
	MonoType *t = mono_reflection_type_get_type((MonoReflectionType *)mono_gchandle_get_target(type));
	return value && mono_object_get_class(value) == mono_class_from_mono_type(t) ? mono_gchandle_new(value, 0) : 0;
}

uint32_t get_property_internal__SWIG_0(const char *key, uint32_t type, Props *props, Node *owner)
{
	return get_property_internal__SWIG_1(key, type, props);
}

/* The scene */
Node *Scene_root_node_get(Scene *s) { return s->root; }
void delete_Scene(Scene *s) { trace("delete_Scene"); }

/* Makes one node under the parent, named name or else after the scene. */
Node *Scene_spawn__SWIG_0(Scene *s, Node *parent, const char *scene_name, const char *name, F4x3 m)
{
	return node_new(0, name && *name ? name : scene_name, parent, m);
}

Node *Scene_spawn__SWIG_1(Scene *s, Node *parent, const char *scene_name, const char *name)
{
	return Scene_spawn__SWIG_0(s, parent, scene_name, name, identity());
}

Node *Scene_spawn__SWIG_2(Scene *s, Node *parent, const char *scene_name)
{
	return Scene_spawn__SWIG_0(s, parent, scene_name, NULL, identity());
}

/* _Wrap_Array: frees its data only when it owns it. */
WrapArray *new__Wrap_Array__SWIG_0(void *data, int length, int owned)
{
	WrapArray *a = malloc(sizeof *a);
	*a = (WrapArray){data, length, owned};
	return a;
}

WrapArray *new__Wrap_Array__SWIG_1(void) { return new__Wrap_Array__SWIG_0(NULL, 0, 0); }

void delete__Wrap_Array(WrapArray *a)
{
	if (a->owned)
		free(a->data);
	free(a);
}

void _Wrap_Array_data_set(WrapArray *a, void *data) { a->data = data; }
void *_Wrap_Array_data_get(WrapArray *a) { return a->data; }
void _Wrap_Array_length_set(WrapArray *a, int length) { a->length = length; }
int _Wrap_Array_length_get(WrapArray *a) { return a->length; }
void _Wrap_Array_owned_set(WrapArray *a, int owned) { a->owned = owned; }
int _Wrap_Array_owned_get(WrapArray *a) { return a->owned; }
