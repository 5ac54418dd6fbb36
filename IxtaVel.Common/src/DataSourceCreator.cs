using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using IxtaVel.Common;

namespace IxtaVel.Common
{

    /// <summary>
    /// Builds one runtime type per key-and-type layout so grids can bind to dictionary rows as
    /// ordinary properties with change notification.
    /// </summary>
    public static class DataSourceCreator
    {
        // regex pattern for chcecking valid property name
        private static readonly Regex PropertNameRegex = new Regex("^[A-Za-z_]+[A-Za-z0-9_]*$", RegexOptions.Singleline);

        // dictionary to catch already created type
        private static readonly Dictionary<string, Type> _typeBySigniture = new Dictionary<string, Type>();


        /// <summary>
        /// Converts to datasource.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <returns></returns>
        public static IEnumerable ToDataSource(this IEnumerable list)
        {
            IDictionary firstDict = null; // first dictionary entry from list

            // get first entry
            bool empty = true;
            // Only the first row is read to find the columns; later rows must use the same keys or
            // those keys are not copied.
            foreach (IDictionary dict in list)
            {
                empty = false;
                firstDict = dict;
                break;
            }

            // if list does not have any element 
            // return empty array
            if (empty)
            {
                return new object[] { };
            }
            // A null first row is caught here; a null later row is caught in GenerateEnumerable.
            if (firstDict == null)
            {
                throw new ArgumentException("IDictionary entry cannot be null");
            }

            // generate type signiture based on keys in dictionary
            string typeSigniture = GetTypeSigniture(firstDict);

            // check is same type is already generated
            // generate new type otherwise
            Type objectType = GetTypeByTypeSigniture(typeSigniture);
            // Reusing a cached type avoids building a new dynamic assembly for every call with the
            // same layout.
            if (objectType == null)
            {
                TypeBuilder tb = GetTypeBuilder(typeSigniture);
                ConstructorBuilder constructor = tb.DefineDefaultConstructor(MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.RTSpecialName);

                // create all required properties
                foreach (DictionaryEntry entry in firstDict)
                {
                    // Keys become property names, so they must be valid identifiers, such as Name
                    // or _id2; a key like 2nd or First Name throws.
                    if (PropertNameRegex.IsMatch(Convert.ToString(entry.Key)))
                    {
                        // create property need to map to dictionary based class
                        CreateProperty(tb, Convert.ToString(entry.Key),
                                       GetValueType(entry.Value));
                    }
                    else
                    {
                        // The verbatim string keeps its line break and the indentation spaces
                        // inside the message.
                        throw new ArgumentException(@"Each key of IDictionary must be 
                                alphanumeric and start with character.");
                    }
                }

                // bake new type
                objectType = tb.CreateType();

                // cache generate type to catch
                _typeBySigniture.Add(typeSigniture, objectType);
            }

            // Passing firstDict keeps the property set fixed to the first row's keys.
            return GenerateEnumerable(objectType, list, firstDict);
        }

        // Gets the type by type signiture.
        private static Type GetTypeByTypeSigniture(string typeSigniture)
        {
            Type type;
            return _typeBySigniture.TryGetValue(typeSigniture, out type) ? type : null;
        }

        // Gets the type of the value.
        private static Type GetValueType(object value)
        {
            return value == null ? typeof(object) : value.GetType();
        }

        // Gets the type signiture.
        private static string GetTypeSigniture(IDictionary firstDict)
        {
            StringBuilder typeSigniture = new StringBuilder();
            foreach (DictionaryEntry entry in firstDict)
            {
                // Key order and value types both count: {A:int,B:string} and {B:string,A:int} give
                // different signatures and so different types.
                typeSigniture.AppendFormat("_{0}_{1}", entry.Key, GetValueType(entry.Value));
            }
            // Only the hash is kept, so two different layouts with equal hashes would share a
            // cached type; Replace makes negative hashes usable in type and assembly names.
            return typeSigniture.ToString().GetHashCode().ToString().Replace("-", "Minus");
        }

        /// <summary>
        /// Generates the enumerable.
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        /// <param name="list">The list.</param>
        /// <param name="firstDict">The first dict.</param>
        /// <returns></returns>
        private static IEnumerable GenerateEnumerable(Type objectType, IEnumerable list, IDictionary firstDict)
        {
            Type listGenericType = typeof(List<>).MakeGenericType(objectType);
            object listGeneric = Activator.CreateInstance(listGenericType);

            // map all the dictionary to generate list
            object item;
            PropertyInfo pi;

            foreach (IDictionary dict in list)
            {
                if (dict == null)
                {
                    throw new ArgumentException("IDictionary entry cannot be null");
                }
                item = Activator.CreateInstance(objectType);
                foreach (DictionaryEntry entry in firstDict)
                {
                    // A missing key leaves the property at its default; extra keys in a later row
                    // are ignored.
                    if (dict.Contains(entry.Key))
                    {
                        pi = objectType.GetProperty(Convert.ToString(entry.Key));
                        // A null or a value already of the property's type is set as it is;
                        // ChangeType throws when a later row holds a value that cannot convert to
                        // the type taken from the first row. A null first value gives an object
                        // property.
                        object value = dict[entry.Key];
                        pi.SetValue(item, value == null || pi.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, pi.PropertyType, null), null);
                    }
                }

                // add generated dictionary based item to list
                listGenericType.GetMethod("Add").Invoke(listGeneric, new object[] { item });

            }

            // return generated list as enumerable
            return listGeneric as IEnumerable;
        }


        // Gets the type builder.
        private static TypeBuilder GetTypeBuilder(string typeSigniture)
        {
            var an = new AssemblyName("TempAssembly" + typeSigniture);
            AssemblyBuilder assemblyBuilder = AssemblyBuilder.DefineDynamicAssembly(an, AssemblyBuilderAccess.Run);
            ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule("MainModule");
            // inherit from BaseViewModel
            TypeBuilder tb = moduleBuilder.DefineType("TempType" + typeSigniture, TypeAttributes.Public | TypeAttributes.Class | TypeAttributes.AutoClass | TypeAttributes.AnsiClass | TypeAttributes.BeforeFieldInit | TypeAttributes.AutoLayout, typeof(BaseViewModel));

            return tb;
        }


        // Creates the property.
        private static void CreateProperty(TypeBuilder tb, string propertyName, Type propertyType)
        {
            // create a new private field for hold the value
            FieldBuilder fieldBuilder = tb.DefineField("_" + propertyName, propertyType, FieldAttributes.Private);

            // create new property
            PropertyBuilder propertyBuilder = tb.DefineProperty(propertyName, PropertyAttributes.HasDefault, propertyType, null);

            // property getter method
            MethodBuilder getMethod = tb.DefineMethod("get_" + propertyName, MethodAttributes.Public |
                MethodAttributes.SpecialName | MethodAttributes.HideBySig, propertyType, Type.EmptyTypes);


            ILGenerator getIL = getMethod.GetILGenerator();
            getIL.Emit(OpCodes.Ldarg_0);
            getIL.Emit(OpCodes.Ldfld, fieldBuilder);
            getIL.Emit(OpCodes.Ret);


            // property setter method
            MethodBuilder setMethod = tb.DefineMethod("set_" + propertyName,
              MethodAttributes.Public | MethodAttributes.SpecialName |
                  MethodAttributes.HideBySig,
                  null, new Type[] { propertyType });


            // The setter stores the value, then raises change notification with the property name,
            // and raises it even when the value is unchanged.
            ILGenerator setIL = setMethod.GetILGenerator();
            setIL.Emit(OpCodes.Ldarg_0);
            setIL.Emit(OpCodes.Ldarg_1);
            setIL.Emit(OpCodes.Stfld, fieldBuilder);
            setIL.Emit(OpCodes.Ldarg_0);
            setIL.Emit(OpCodes.Ldstr, propertyName);
            setIL.Emit(OpCodes.Call, typeof(BaseViewModel).GetMethod("InvokeRaisePropertyChanged"));
            setIL.Emit(OpCodes.Ret);


            // map methods as property accessor method
            propertyBuilder.SetGetMethod(getMethod);
            propertyBuilder.SetSetMethod(setMethod);
        }

        // Gets the type from list.
        public static Type GetTypeFromList(IEnumerable list)
        {
            // Returns null for an empty list; a null first element throws on GetType.
            Type objectType = null; // type of the first entry in list

            IEnumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                objectType = enumerator.Current.GetType();
                break;
            }

            return objectType;
        }

        // Creates the type of the object from.
        public static object CreateObjectFromType(Type type)
        {
            return Activator.CreateInstance(type);
        }

    }

}
