/*
 * Immutable description of one report column, built per property by Utils.ColumnDefinitions: the
 * property, its id, whether it starts visible, its localization, its cell template key and its
 * width (double.NaN when none was given).
 */
using System.Diagnostics;
using System.Reflection;
using NorveVia.UI.Core.Localization.Resources;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    public struct ColumnDefinition
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly PropertyInfo _property;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool _isVisibleByDefault;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _cellTemplateKey;

        private readonly LocalizationAttribute _localization;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _width;

        public ColumnDefinition(PropertyInfo property, object id, bool isVisibleByDefault, LocalizationAttribute localization, string cellTemplateKey, double width) : this()
        {
            _property = property;
            // This dereferences property, so a null property throws NullReferenceException here.
            _name = property.Name;
            _id = id;
            _isVisibleByDefault = isVisibleByDefault;
            _localization = localization;
            _cellTemplateKey = cellTemplateKey;
            _width = width;
        }

        public readonly PropertyInfo Property => _property;

        public readonly string Name => _name;
        
        public readonly object Id => _id;

        public readonly bool IsVisibleByDefault => _isVisibleByDefault;

        public readonly string CellTemplateKey => _cellTemplateKey;

        /// <summary>
        /// Header is not stored: each read calls LocalizedResourcesProvider through the
        /// localization attribute, and a default instance has no attribute, so reading it throws
        /// NullReferenceException.
        /// </summary>
        public string Header => _localization.Header;

        public readonly double Width => _width;
        /// <summary>
        /// For example, a hidden property Amount with the default id and header 'Total' gives
        /// "Amount IsVisibleByDefault=false Header='Total' Id=Amount"; the id part is left out only
        /// when Name is "Id".
        /// </summary>
        public override string ToString()
        {
            var isVisibleByDefault = IsVisibleByDefault ? "" : " IsVisibleByDefault=false";
            var sid = Name == "Id" ? "" : $" Id={Id}";
            return $"{Name}{isVisibleByDefault} Header='{Header}'{sid}";
        }
    }
}
