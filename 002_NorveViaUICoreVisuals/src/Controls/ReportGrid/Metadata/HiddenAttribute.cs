/*
 * Marker attribute: a property carrying it gets a column with IsVisibleByDefault set to false.
 */
using System;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class HiddenAttribute : Attribute
    {
        public HiddenAttribute()
        {
        }
    }
}
