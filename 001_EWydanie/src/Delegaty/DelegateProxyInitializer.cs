/*
 * Fills the public static delegate fields of a type found by metadata token with delegates bound
 * to methods that are also found by token. The static constructor calls
 * RuntimeSupport.RuntimeInitializer.Initialize and stores the manifest module that every lookup
 * uses. InitializeDelegates then resolves the type and pairs each field with a method token
 * derived from the field's own token. The helpers take object arguments and cast them back to
 * Module or MethodInfo.
 */
using System;
using System.Reflection;

namespace EWydanie.Delegaty
{
    internal class DelegateProxyInitializer
    {
        internal delegate void ObjectHandler(object o);

        /// <summary>
        /// Set once by the static constructor, and used as the scope for every token passed to
        /// ResolveType and ResolveMethod.
        /// </summary>
        internal static Module module;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeDelegates(int typemdt)
        {
          // typemdt is relative, and adding the fixed offset forms the full token that
          // Module.ResolveType expects. A token that does not name a type in the module makes
          // ResolveType throw.
          Type type = ResolveType(module, 33554432 + typemdt);
          // GetFields with no binding flags returns only public fields, so non-public fields of
          // the type are left unset.
          FieldInfo[] fields = type.GetFields();

          for (int i = 0; i < fields.Length; i++)
          {
            FieldInfo field = fields[i];
            // The method token is the field's token plus a fixed offset, so each field must line
            // up with its target method in metadata. If the token resolves to a constructor, the
            // MethodInfo cast throws.
            MethodInfo method = (MethodInfo)ResolveMethod(module, field.MetadataToken + 100663296);
            // The delegate takes the field's own delegate type. The null target sets a static field
            // and binds a static method. An instance field or method here would fail.
            field.SetValue(null, (MulticastDelegate)CreateDelegate(field.FieldType, method));
          }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DelegateProxyInitializer()
        {
			Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DelegateProxyInitializer()
        {
			RuntimeSupport.RuntimeInitializer.Initialize();

          // The token is resolved through MetadataSupport to a handle, and the owning assembly's
          // manifest module becomes the lookup scope.
          module = GetTypeFromHandle(ResolveTypeHandle(33554585)).Assembly.ManifestModule;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type ResolveType(object ptr, int typemdt)
        {
          return ((Module)(ptr)).ResolveType(typemdt);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveMethod(object ptr, int fldmd)
        {
          return ((Module)(ptr)).ResolveMethod(fldmd);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDelegate(Type type, object nm)
        {
          // If the method's signature does not match the delegate type, this overload throws
          // rather than returning null.
          return Delegate.CreateDelegate(type, ((MethodInfo)(nm)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
			RuntimeSupport.RuntimeInitializer.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
          return MetadataSupport.MetadataTokenResolver.ResolveTypeHandle(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
          return System.Type.GetTypeFromHandle(handle);
        }
    }
}
