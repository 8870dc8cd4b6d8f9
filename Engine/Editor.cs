/*
 * Exposes three engine functions to C# as static methods whose bodies the hosting runtime supplies
 * as internal calls, not managed code.
 */
using System.Runtime.CompilerServices;


namespace Engine
{
    public class Editor
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public extern static bool isKeyDown(string key);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public extern static void set_follow_object(Node node);

        /// <summary>
        /// The host binds these bodies by name and signature, so renaming or changing parameters
        /// breaks the native link.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public extern static Node spawn(Node parent, string scene, string name, Float4x3 relative_matrix);
    }
}
