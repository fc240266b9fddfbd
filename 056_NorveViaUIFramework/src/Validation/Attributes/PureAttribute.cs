using System;

namespace NorveVia.UI.Framework.Validation.Attributes
{
    /// <summary>
    /// Marks a method that changes no state: its result depends on its arguments alone, so a call
    /// whose result is not used does nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute
    {
    }
}
