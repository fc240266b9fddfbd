/*
 * Removes a property from the columns when its ProductKind shares any bit with
 * Settings.ProductKind; the parameterless form uses ProductKind.All.
 */
using System;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class IgnoredAttribute : Attribute
    {
        public IgnoredAttribute() : this(ProductKind.All)
        {
        }

        public IgnoredAttribute(ProductKind productKind)
        {
            ProductKind = productKind;
        }

        public ProductKind ProductKind { get; }
    }
}
