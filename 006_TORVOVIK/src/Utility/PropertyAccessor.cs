/*
 * Reads a value by a dot-separated path of public property names through reflection, such as
 * "Owner.Title". A null or empty path, a missing property, a null along the way, or a final value
 * that is not a T each give default(T).
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace TORVOVIK.Utility
{
    public static class PropertyAccessor
    {
        public static T GetValue<T>(object target, string valuePath)
        {
            if (string.IsNullOrEmpty(valuePath)) return default(T);

            var value = target;
            var properties = valuePath.Split(new[] {'.'});
            foreach (var item in properties)
            {
                var property = value?.GetType().GetProperty(item);
                value = property?.GetValue(value);
            }

            return value is T ? (T) value : default(T);
        }
    }
}
