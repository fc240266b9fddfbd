using System;

namespace NorveVia.UI.Framework.Presentation
{
    /// <summary>
    /// How an instance of the service is reused within its <see cref="AspectAttribute"/> scope;
    /// <see cref="ReuseScope.None"/> gives a new instance on every resolution.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ReuseAttribute : Attribute
    {
        public ReuseAttribute(ReuseScope reuseScope)
        {
            ReuseScope = reuseScope;
        }

        public ReuseScope ReuseScope { get; }
    }

    public enum ReuseScope
    {
        None,
    }
}
