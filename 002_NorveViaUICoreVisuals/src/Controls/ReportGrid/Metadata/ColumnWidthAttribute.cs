/*
 * Property attribute that fixes a column's width; Utils.GetColumnWidth reads it and gives
 * double.NaN to properties without it.
 */
using System;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ColumnWidthAttribute : Attribute
    {
        public ColumnWidthAttribute(double width)
        {
            Width = width;
        }

        public double Width { get; }
    }
}
