/*
 * Resolves integer metadata tokens into runtime field and type handles against the first module of
 * the assembly that holds this class. That module handle is computed once during type
 * initialization and shared by both resolve methods, while a separate static instance slot is
 * exposed only through a null check and a getter.
 */
using System;
using System.Reflection;

namespace MetadataSupport
{
    internal class MetadataTokenResolver
    {
        private static MetadataTokenResolver instance;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return MainModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInstanceMissing()
        {
            return instance == null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static MetadataTokenResolver GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Tokens passed to ResolveFieldHandle or ResolveTypeHandle must come from this module's
        /// metadata, since GetModules()[0] is the only scope either method looks in.
        /// </summary>
        internal static ModuleHandle MainModuleHandle = GetModuleHandle(typeof(MetadataTokenResolver).Assembly.GetModules()[0]);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return MainModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static ModuleHandle GetModuleHandle(object _)
        {
            // A non-Module argument throws InvalidCastException.
            return ((Module)_).ModuleHandle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
        }
    }
}
