using System;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    /// <summary>
    /// Lets unannotated properties of the class get headers. Without it, properties lacking a
    /// Localization attribute are ignored.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class LocalizationDefaultScopeAttribute : Attribute
    {
        public LocalizationDefaultScopeAttribute(string scope)
        {
            if (scope == null) throw new ArgumentNullException(nameof(scope));
            Scope = scope;
        }

        public string Scope { get; }
    }
}
