/*
 * Declares reflection operations on types and members: listing serializable members, instantiating
 * types, reading and writing member values, and producing MethodHandler delegates for methods.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace FastReflection
{
    public interface IReflectionProvider
    {
        /// <summary>
        /// The suppression covers T appearing in no parameter, so callers must name T explicitly;
        /// the method returns an array of T.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
        T[] GetSingleAttributeOrDefault<T>(MemberInfo memberInfo)
            where T : Attribute, new();

        IEnumerable<MemberInfo> GetSerializableMembers(Type type);

        object Instantiate(Type type);

        object GetValue(MemberInfo member, object instance);

        void SetValue(MemberInfo member, object instance, object value);

        MethodHandler GetDelegate(MethodBase method);
    }
}
