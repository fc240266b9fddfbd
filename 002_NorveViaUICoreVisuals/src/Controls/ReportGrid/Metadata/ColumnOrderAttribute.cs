/*
 * Class attribute that sets column order, optionally for one product kind. Utils picks the
 * attribute matching Settings.ProductKind and matches ColumnIds against property names, not
 * IdAttribute ids.
 */
using System;
using System.Linq;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ColumnOrderAttribute : Attribute
    {
        public ProductKind ProductKind { get; }

        public string[] ColumnIds { get; }

        public ColumnOrderAttribute(params string[] columnIds) : this(ProductKind.All, columnIds)
        {
        }

        public ColumnOrderAttribute(ProductKind productKind, params string[] columnIds)
        {
            if (columnIds == null)
                throw new ArgumentNullException(nameof(columnIds));

            ProductKind = productKind;
            ColumnIds = columnIds;
        }

        public override string ToString()
        {
            // The ids are quoted and joined with commas, so kind All with ids A and B gives
            // ColumnOrder(All, "A", "B").
            return $"ColumnOrder({ProductKind}, {string.Join(", ", ColumnIds.Select(c => "\"" + c + "\""))})";
        }
    }
}
