/*
 * Scene node kinds, numbered 0 (NODE) to 5 (SOUND_EMITTER).
 */
namespace Engine {
public enum NodeType {
	NODE = 0,
	MESH,
	LIGHT,
	PARTICLE_EMITTER,
	CAMERA,
	SOUND_EMITTER
}

} // namespace Engine
