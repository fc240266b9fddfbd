/*
 * Sets the column id for a property and rejects null; without this attribute, Utils.GetId uses the
 * property name.
 */
using System;

namespace NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class IdAttribute : Attribute
    {
        public IdAttribute(object id)
        {
            Id = id ?? throw new ArgumentNullException(nameof(id));
        }

        public object Id { get; }
    }
}
