using System;

namespace NorveVia.UI.Framework.Presentation
{
    /// <summary>
    /// The scope a service interface belongs to: the whole application or one chat.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class AspectAttribute : Attribute
    {
        public AspectAttribute(Scope scope)
        {
            Scope = scope;
        }

        public Scope Scope { get; }
    }

    public enum Scope
    {
        Global,
        Chat,
    }
}
