using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace FastReflection
{
    /// <summary>
    /// Reflection provider that caches what it looks up, per type and per member.
    /// </summary>
    public class CachedReflector : IReflectionProvider
    {
        private const BindingFlags s_instanceMembers =
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private readonly ConcurrentDictionary<Tuple<MemberInfo, Type>, Attribute[]> m_attributes =
            new ConcurrentDictionary<Tuple<MemberInfo, Type>, Attribute[]>();
        private readonly ConcurrentDictionary<Type, MemberInfo[]> m_members =
            new ConcurrentDictionary<Type, MemberInfo[]>();
        private readonly ConcurrentDictionary<Type, ConstructorInfo> m_constructors =
            new ConcurrentDictionary<Type, ConstructorInfo>();

        /// <summary>
        /// Returns the attributes of type T declared on the member (not inherited), or an empty
        /// array when there is none.
        /// </summary>
        public T[] GetSingleAttributeOrDefault<T>(MemberInfo memberInfo)
            where T : Attribute, new()
        {
            Attribute[] attributes = m_attributes.GetOrAdd(
                Tuple.Create(memberInfo, typeof(T)),
                key => (Attribute[])key.Item1.GetCustomAttributes(key.Item2, false));
            return attributes.Cast<T>().ToArray();
        }

        /// <summary>
        /// Returns the fields and properties carrying DataMember, base type members first, then by
        /// ordinal name within each type, so writer and reader see the same order.
        /// </summary>
        public IEnumerable<MemberInfo> GetSerializableMembers(Type type)
        {
            return m_members.GetOrAdd(type, FindSerializableMembers);
        }

        /// <summary>
        /// Uses the parameterless constructor, public or not; a type without one is created
        /// without running any constructor.
        /// </summary>
        public object Instantiate(Type type)
        {
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }

            ConstructorInfo constructor = m_constructors.GetOrAdd(
                type,
                t => t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null));
            if (constructor == null)
            {
                return FormatterServices.GetUninitializedObject(type);
            }
            return constructor.Invoke(null);
        }

        public object GetValue(MemberInfo member, object instance)
        {
            FieldInfo field = member as FieldInfo;
            if (field != null)
            {
                return field.GetValue(instance);
            }
            return ((PropertyInfo)member).GetValue(instance, null);
        }

        public void SetValue(MemberInfo member, object instance, object value)
        {
            FieldInfo field = member as FieldInfo;
            if (field != null)
            {
                field.SetValue(instance, value);
                return;
            }
            ((PropertyInfo)member).SetValue(instance, value, null);
        }

        public MethodHandler GetDelegate(MethodBase method)
        {
            ConstructorInfo constructor = method as ConstructorInfo;
            if (constructor != null)
            {
                return (target, args) => constructor.Invoke(args);
            }
            return (target, args) => method.Invoke(target, args);
        }

        private static MemberInfo[] FindSerializableMembers(Type type)
        {
            var result = new List<MemberInfo>();
            if (type.BaseType != null)
            {
                result.AddRange(FindSerializableMembers(type.BaseType));
            }

            result.AddRange(type.GetFields(s_instanceMembers).Cast<MemberInfo>()
                .Concat(type.GetProperties(s_instanceMembers))
                .Where(m => m.IsDefined(typeof(DataMemberAttribute), false))
                .OrderBy(m => m.Name, StringComparer.Ordinal));
            return result.ToArray();
        }
    }
}
