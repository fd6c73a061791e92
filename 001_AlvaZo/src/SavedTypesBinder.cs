using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace AlvaZo
{
    /// <summary>
    /// Lets BinaryFormatter make only the types that the program's settings, .pat and .nfo files hold: the program's
    /// own classes, the lists and dictionaries of them and the lock objects (strings and plain values need no binding).
    /// Any other type stops the reading with a SerializationException, so that a replaced file cannot make objects of
    /// the framework's types.
    /// </summary>
    sealed class SavedTypesBinder : SerializationBinder
    {
        private static readonly string[] systemTypes =
        {
            "System.Object", "System.Collections.Generic.List`1", "System.Collections.Generic.Dictionary`2",
            "System.Collections.Generic.KeyValuePair`2", "System.Collections.Generic.GenericEqualityComparer`1"
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            string assembly = new AssemblyName(assemblyName).Name;
            if (assembly != typeof(SavedTypesBinder).Assembly.GetName().Name &&
                !(assembly == "mscorlib" && systemTypes.Contains(typeName.Split('[')[0])))
            {
                throw new SerializationException("A saved file holds the type " + typeName + ", which the program does not save");
            }

            // The formatter finds the type itself
            return null;
        }
    }
}
