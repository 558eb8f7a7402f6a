/*
 * Holds a static flag and three empty entry points: an instance constructor, a static Initialize
 * method and a static constructor. Each is marked so the JIT never inlines it, so every call stays
 * a real call.
 */
namespace RuntimeSupport
{
    internal class RuntimeInitializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuntimeInitializer()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RuntimeInitializer()
        {
        }

        private static bool initialized;

    }
}
