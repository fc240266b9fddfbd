using System;
using System.Linq;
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

        /// <summary>
        /// For a scope named by its <see cref="ScopeId"/>.
        /// </summary>
        public LocalizationDefaultScopeAttribute()
        {
        }

        /// <summary>
        /// For a scope named by a member of a localization-file enum (the report rows' ReportLocFiles),
        /// whose field names the file through an attribute with a LocFile property.
        /// </summary>
        public LocalizationDefaultScopeAttribute(object scopeFile)
        {
            if (scopeFile == null) throw new ArgumentNullException(nameof(scopeFile));
            var field = scopeFile.GetType().GetField(scopeFile.ToString());
            Scope = field?.GetCustomAttributes(false)
                         .Select(a => a.GetType().GetProperty("LocFile")?.GetValue(a) as string)
                         .FirstOrDefault(file => file != null)
                    ?? throw new ArgumentException($"{scopeFile} names no localization file.", nameof(scopeFile));
        }

        public string Scope { get; private set; }

        /// <summary>
        /// The scope by its id; setting it sets <see cref="Scope"/> to the scope's name.
        /// </summary>
        public ScopeId ScopeId
        {
            get => _scopeId;
            set
            {
                _scopeId = value;
                Scope = value switch
                {
                    ScopeId.ReportHeaders => "Report_headers",
                    _ => throw new ArgumentOutOfRangeException(nameof(value), value, null)
                };
            }
        }

        private ScopeId _scopeId;
    }

    /// <summary>
    /// The localization scopes that report rows take their headers from.
    /// </summary>
    public enum ScopeId
    {
        ReportHeaders
    }
}
