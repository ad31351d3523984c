/*
 * Copies values between objects of possibly different types by matching property names.
 */
using System;
using System.Linq;

namespace QUASALIA.B3Frameworks.Utils
{
    public static class DmoUtil
    {
        /// <summary>
        /// Copies each property of source onto the same-named writable property of target,
        /// except the excluded ones.
        /// </summary>
        public static void CopyDmoFields(object source, object target, params string[] excludedProperties)
        {
            foreach (var from in source.GetType().GetProperties())
            {
                if (!from.CanRead || excludedProperties.Contains(from.Name))
                    continue;
                var to = target.GetType().GetProperty(from.Name);
                if (to == null || !to.CanWrite)
                    continue;
                var value = from.GetValue(source);
                var type = Nullable.GetUnderlyingType(to.PropertyType) ?? to.PropertyType;
                // A value of another type is converted to the target's underlying type; for
                // example, an int 5 copied onto a long? property becomes 5L.
                if (value != null && !to.PropertyType.IsInstanceOfType(value))
                    value = Convert.ChangeType(value, type);
                // Null is written only where the target can hold it, meaning reference or Nullable
                // types. A null bound for a plain value-type property is skipped, and the target
                // keeps its old value.
                if (value != null || !to.PropertyType.IsValueType || Nullable.GetUnderlyingType(to.PropertyType) != null)
                    to.SetValue(target, value);
            }
        }
    }
}
