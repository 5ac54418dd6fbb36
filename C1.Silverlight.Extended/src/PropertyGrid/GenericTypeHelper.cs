/*
 * Uses reflection to find the constructed generic interface or base type that a type has for a
 * given generic definition, and from it learns a collection's element type and whether it is
 * read-only. FindGenericType does the search, and IsEnumerableType, GetItemType and
 * IsReadOnlyCollection all call it. GetEnumerableGenericType combines the declared element type
 * with the runtime type of the first item.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.Extended.PropertyGrid
{
    internal static class GenericTypeHelper
    {
        // Get the type of all the elements in the enumerable.
        public static Type GetEnumerableGenericType(IEnumerable enumerable)
        {
            if (enumerable == null)
            {
                return null;
            }

            Type type = enumerable.GetType();

            // Get IEnumerable<T> type argument.
            Type enumerableType = null;
            if (IsEnumerableType(type))
            {
                enumerableType = GetItemType(type).GetNonNullableType();
            }

            // A declared element type of object says nothing useful, so for a List<object> holding
            // strings the first item's type, string, is used instead.
            if (enumerableType != null && enumerableType != typeof(object))
            {
                return enumerableType;
            }

            // Otherwise, get the type of the first item in the enumerable.
            Type itemType =
                (from item in enumerable.Cast<object>() select item.GetType()).FirstOrDefault();
            // An empty sequence has no first item, so the declared type is returned, which may be
            // object or null.
            return itemType ?? enumerableType;
        }

        // Return true if the type implements IEnumerable<T>.
        public static bool IsEnumerableType(Type enumerableType)
        {
            return FindGenericType(typeof(IEnumerable<>), enumerableType) != null;
        }

        public static bool IsReadOnlyCollection(object instance)
        {
            // A type without ICollection<T> counts as not read-only. Otherwise IsReadOnly is read
            // through the interface's own property.
            Type collectionType = FindGenericType(typeof(ICollection<>), instance.GetType());
            return collectionType != null
                && (bool)collectionType.GetProperty("IsReadOnly").GetValue(instance, null);
        }

        public static Type GetItemType(Type enumerableType)
        {
            Type enumerableInterface = FindGenericType(typeof(IEnumerable<>), enumerableType);
            if (enumerableInterface != null)
            {
                return enumerableInterface.GetGenericArguments()[0];
            }
            else
            {
                // ArrayList etc.
                return enumerableType;
            }
        }

        // Return the constructed generic type if type implements, inherits from, or is a constructed definition.
        public static Type FindGenericType(Type definition, Type type)
        {
            while (type != null && type != typeof(object))
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == definition)
                {
                    return type;
                }
                // Only an interface definition needs the interface search, while a class
                // definition is found along the base chain alone. For List<string> and
                // IEnumerable<>, the match found among its interfaces is IEnumerable<string>.
                if (definition.IsInterface)
                {
                    foreach (Type interfaceType in type.GetInterfaces())
                    {
                        Type result = FindGenericType(definition, interfaceType);
                        if (result != null)
                            return result;
                    }
                }
                type = type.BaseType;
            }
            return null;
        }
    }
}
