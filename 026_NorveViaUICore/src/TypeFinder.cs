using System;
using System.Linq;
using System.Reflection;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core
{
    /// <summary>
    /// Finds the implementation of a type in an assembly named at run time.
    /// </summary>
    public static class TypeFinder
    {
        /// <summary>
        /// Loads the named assembly from the folder of this assembly and returns its first concrete
        /// type assignable to <typeparamref name="T"/>, or null when it has none.
        /// </summary>
        public static Type FindTypeByAssemblyName<T>(string assemblyName)
        {
            Guard.ArgumentIsNotNullOrEmpty(assemblyName, paramName: nameof(assemblyName));

            Assembly assembly = typeof(TypeFinder).Assembly.LoadAdjacentAssembly(assemblyName);
            return assembly.GetTypes()
                .FirstOrDefault(type => typeof(T).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface);
        }
    }
}
