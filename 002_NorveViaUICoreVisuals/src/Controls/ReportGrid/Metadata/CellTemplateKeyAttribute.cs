/*
 * Attribute holding a cell template key, which Utils.GetCellTemplateKey copies into the property's
 * ColumnDefinition, giving null when a property has none.
 */
using System;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    public sealed class CellTemplateKeyAttribute : Attribute
    {
        public CellTemplateKeyAttribute(string cellTemplateKey)
        {
            CellTemplateKey = cellTemplateKey;
        }

        public string CellTemplateKey { get; }
    }
}
