using System;
using System.Reflection;

namespace Infragistics.Wrapper.Interface.Utilities
{
    /// <summary>
    /// Reads members that a runtime type keeps private.
    /// </summary>
    internal static class ReflectionUtility
    {
        /// <summary>
        /// The value of the named instance property, whatever its access; null when the type (or a
        /// base) has no such property.
        /// </summary>
        public static object GetPrivatePropertyValue(object obj, string propertyName)
        {
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (property != null)
                    return property.GetValue(obj, null);
            }
            return null;
        }
    }
}
