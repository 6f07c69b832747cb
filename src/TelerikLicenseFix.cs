/*
 * ProxyResolver fills each public field of a type, found by metadata token, with a static delegate
 * to a method resolved from that field's token. DispatcherResolver.CancelCandidate does nothing.
 */
using System;
using System.Reflection;

namespace BelraRel
{
    internal class ProxyResolver
    {
        internal static Module m_CreatorResolver;

        internal delegate void SchemaResolver(object o);

        internal static void ResetCandidate(int typemdt)
        {
            Type type = m_CreatorResolver.ResolveType(0x02000000 + typemdt);
            foreach (FieldInfo field in type.GetFields())
            {
                MethodInfo method = (MethodInfo)m_CreatorResolver.ResolveMethod(field.MetadataToken + 0x06000000);
                // SetValue with a null target requires static fields, and each field must have the
                // resolved type's delegate type.
                field.SetValue(null, Delegate.CreateDelegate(type, method));
            }
        }
        static ProxyResolver() { m_CreatorResolver = typeof(ProxyResolver).Assembly.ManifestModule; }
    }

    internal class DispatcherResolver
    {
        private static bool m_ProducerResolver;

        internal static void CancelCandidate()
        {
        }
    }
}
