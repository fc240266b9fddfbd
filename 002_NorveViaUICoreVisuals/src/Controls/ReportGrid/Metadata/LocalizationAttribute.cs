/*
 * Names the resource scope and key for a property's column header; when only a key is given, the
 * scope stays "Report_headers".
 */
using System;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class LocalizationAttribute : Attribute
    {
        public string Scope { get; } = "Report_headers";

        public LocalizationAttribute(string scope, string key)
        {
            if (scope == null) throw new ArgumentNullException(nameof(scope));
            if (key == null) throw new ArgumentNullException(nameof(key));
            Scope = scope;
            Key = key;
        }

        public LocalizationAttribute(string key)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            Key = key;
        }

        public string Key { get; }

        /// <summary>
        /// Header is looked up on every read. Utils.GetLocalization replaces an attribute whose Key
        /// is empty with one keyed by the property name.
        /// </summary>
        public string Header => LocalizedResourcesProvider.GetResourceString(Key, Scope, false);
    }
}
