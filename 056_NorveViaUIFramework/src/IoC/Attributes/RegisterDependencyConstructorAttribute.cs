using System;

namespace NorveVia.UI.Framework.IoC.Attributes
{
    /// <summary>
    /// Marks the constructor the container builds the type with, instead of the one with the most
    /// parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterDependencyConstructorAttribute : Attribute
    {
    }
}
