using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace braberio.Tests
{
    // Builds a body of a model type: item n of a list gets strings "<field><n>", numbers n * 100 + the
    // field's place, and two items in every list, so each value tells where it came from.
    public static class Sample
    {
        /// <summary>
        /// Top-level values use n, so Of&lt;T&gt;() gives strings ending in 1 and numbers from 101.
        /// </summary>
        public static T Of<T>(int n = 1) => (T)Make(typeof(T), n, 0);

        public static List<T> List<T>() => new List<T> { Of<T>(1), Of<T>(2) };

        private static object Make(Type type, int n, int depth)
        {
            // The type needs a public parameterless constructor.
            var item = Activator.CreateInstance(type);
            // Read-only properties are left out, so they do not count toward a field's place.
            var properties = type.GetProperties().Where(p => p.CanWrite).ToList();
            foreach (var property in properties)
            {
                var kind = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                // Place counts from 1 among writable properties: the fifth field of item 2 gets
                // 205.
                var number = n * 100 + properties.IndexOf(property) + 1;
                if (kind == typeof(string))
                    property.SetValue(item, property.Name + n);
                else if (kind == typeof(DateTime))
                    property.SetValue(item, new DateTime(2023, 1, n));
                else if (kind.IsPrimitive || kind == typeof(decimal))
                    property.SetValue(item, Convert.ChangeType(number, kind));
                else if (kind.IsGenericType && typeof(IList).IsAssignableFrom(kind) && depth < 6)
                {
                    var list = (IList)Activator.CreateInstance(kind);
                    // Nested items are always numbered 1 and 2, whatever the parent's n.
                    list.Add(Make(kind.GetGenericArguments()[0], 1, depth + 1));
                    list.Add(Make(kind.GetGenericArguments()[0], 2, depth + 1));
                    property.SetValue(item, list);
                }
            }
            return item;
        }
    }
}
