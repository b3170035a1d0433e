/*
 * Looks up an attribute of type T on a type and, when inherit is true, walks up the base type
 * chain until some type carries it.
 */
using System;

namespace Melvonor.Epm.Common
{
    public static class AttributeExtensions
    {
        public static bool TryGetCustomAttribute<T>(this Type typeInfo, bool inherit, out T attribute, out Type decoratedType)
            where T : Attribute
        {
            decoratedType = null;

            // Passes false for inherit so each level is checked alone, letting the recursion do
            // the inheriting and report which type carries the attribute.
            attribute = Attribute.GetCustomAttribute(typeInfo, typeof(T), false) as T;
            if (attribute != null)
            {
                decoratedType = typeInfo;
                return true;
            }
            else if (inherit && typeInfo.BaseType != null && TryGetCustomAttribute<T>(typeInfo.BaseType, inherit, out attribute, out decoratedType))
            {
                return true;
            }
            return false;
        }
    }
}
