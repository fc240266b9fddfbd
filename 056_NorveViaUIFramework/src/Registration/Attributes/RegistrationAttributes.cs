using System;

namespace NorveVia.UI.Framework.Registration.Attributes
{
    /// <summary>
    /// Marks a class as created anew for each request on the UI side. A declaration only: the
    /// container builds unregistered classes anew on each Resolve and reads no attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class TransientScopedInUiAttribute : Attribute
    {
    }

    /// <summary>
    /// Names a type under which the marked class is exported. A declaration only: registration is
    /// made in code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class ExportTypeAttribute : Attribute
    {
        public ExportTypeAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }
}
