using System;

namespace NorveVia.Platform.NativeInterop.Helpers
{
    /// <summary>
    /// Who may use a described field.
    /// </summary>
    public enum UsageScope : uint
    {
        Public,
    }

    /// <summary>
    /// How a described field is stored and handed on.
    /// </summary>
    [Flags]
    public enum FieldFlags : uint
    {
        None = 0,
        Nullable = 0x1,
        Array = 0x2,
        Out = 0x4,
        StructRef = 0x8,
        CStr = 0x10,
        Manual = 0x20,
        RefCounted = 0x40,
    }

    /// <summary>
    /// Describes where a property of a Prague struct lies in the native record: the field's number,
    /// its byte offset, the size of one element, its scope and its storage flags. Nothing reads it
    /// at run time; it documents the layout beside the accessors that use the same numbers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class FieldAttribute : Attribute
    {
        public uint Index { get; set; }

        public uint Offset { get; set; }

        public uint ElemSize { get; set; }

        public UsageScope Scope { get; set; }

        public FieldFlags Flags { get; set; }
    }

    /// <summary>
    /// Marks an accessor whose field kind (the flags given) the generator could not map on its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NeedCarefulImplementationAttribute : Attribute
    {
        public NeedCarefulImplementationAttribute(FieldFlags flags)
        {
            Flags = flags;
        }

        public FieldFlags Flags { get; }
    }
}
