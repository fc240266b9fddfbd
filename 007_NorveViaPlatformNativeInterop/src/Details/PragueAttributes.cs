using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Marks a Prague struct wrapper that the module exports to the native side's struct table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    internal sealed class PragueExportAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the native offset constant of the field that a Prague struct property reads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false)]
    internal sealed class PragueFieldAttribute : Attribute
    {
        public PragueFieldAttribute(string offsetName)
        {
            OffsetName = offsetName;
        }

        public string OffsetName { get; }
    }
}
