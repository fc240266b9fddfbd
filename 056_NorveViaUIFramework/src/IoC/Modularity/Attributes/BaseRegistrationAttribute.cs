using System;

namespace NorveVia.UI.Framework.IoC.Modularity.Attributes
{
    /// <summary>
    /// Generic class for attributes that describe module type registration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public abstract class BaseRegistrationAttribute : Attribute
    {
        /// <summary>
        /// Subclasses override AllowMultiple to false, so each class carries at most one of each
        /// concrete attribute.
        /// </summary>
        protected BaseRegistrationAttribute()
        {
        }
    }
}
