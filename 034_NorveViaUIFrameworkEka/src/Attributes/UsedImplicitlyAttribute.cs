using System;

namespace NorveVia.UI.Framework.Eka.Attributes
{
    /// <summary>
    /// Marks a member that is used only by reflection or by a framework, so that it is not taken
    /// for dead code. It has no effect at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
