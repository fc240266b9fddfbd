using System;

namespace NorveVia.UI.Framework.Storage
{
    /// <summary>
    /// Marks a property of a <see cref="PersistentStorageBase"/> that is kept in its storage, with the
    /// value that reading gives when nothing is stored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class PersistentStorageAttribute : Attribute
    {
        /// <param name="useWeakReference">Whether the value read is cached only weakly; otherwise it
        /// is cached for the life of the storage object.</param>
        /// <param name="defaultValue">The value of the property while nothing is stored.</param>
        public PersistentStorageAttribute(bool useWeakReference, object defaultValue)
        {
            UseWeakReference = useWeakReference;
            DefaultValue = defaultValue;
        }

        public bool UseWeakReference { get; }

        public object DefaultValue { get; }
    }
}
