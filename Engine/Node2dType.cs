/*
 * 2D node kinds, numbered 0 (NODE2D) to 2 (TEXT).
 */
namespace Engine {
public enum Node2dType {
	NODE2D = 0,
	GROUP,
	TEXT
}

}
