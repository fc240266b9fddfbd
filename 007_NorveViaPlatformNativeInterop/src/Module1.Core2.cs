using System;

/// <summary>
/// Writers of the native text and guid fields that the generated eka wrappers read through
/// ReadNativeTextChars and ToManagedGuid.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Stand-in for the native product: the text fields of eka structs are strings of the
    /// product's native runtime, changed only through that runtime, which these machines do not
    /// have. The call throws NotSupportedException.
    /// </summary>
    internal static unsafe void WriteNativeText(NativeLayouts.types.NativeTextBuffer* target, string value)
    {
        throw new NotSupportedException("Changing a native text field needs the native product.");
    }

    /// <summary>
    /// Stores value in the 16-byte native guid layout that ToManagedGuid reads: the first three
    /// fields most significant byte first, bytes 8-15 in order.
    /// </summary>
    internal static unsafe void WriteManagedGuid(Guid value, NativeLayouts.guid_t* to)
    {
        byte* fields = (byte*)to;
        byte[] bytes = value.ToByteArray();
        fields[0] = bytes[3];
        fields[1] = bytes[2];
        fields[2] = bytes[1];
        fields[3] = bytes[0];
        fields[4] = bytes[5];
        fields[5] = bytes[4];
        fields[6] = bytes[7];
        fields[7] = bytes[6];
        for (int i = 8; i < 16; i++)
        {
            fields[i] = bytes[i];
        }
    }

    /// <summary>
    /// Stand-in for the native product, as WriteNativeText: the char-buffer fields that
    /// ReadNativeChars reads are changed only through the native runtime. The call throws
    /// NotSupportedException.
    /// </summary>
    internal static unsafe void WriteNativeChars(NativeLayouts.types.NativeCharBuffer* target, string value)
    {
        throw new NotSupportedException("Changing a native text field needs the native product.");
    }

    /// <summary>
    /// Stand-in for the native product, as WriteNativeText: the UTF-16 string fields that
    /// GetU16StringData reads are changed only through the native runtime. The call throws
    /// NotSupportedException.
    /// </summary>
    internal static unsafe void WriteU16String(eka.types.basic_string_char16* target, string value)
    {
        throw new NotSupportedException("Changing a native text field needs the native product.");
    }

    /// <summary>
    /// Stand-in for the native product, as WriteU16String, for the optional UTF-16 string fields
    /// that IsOptionalEmpty and GetOptionalValue read. The call throws NotSupportedException.
    /// </summary>
    internal static unsafe void WriteOptionalU16String(eka.optional_u16string* target, NorveVia.UI.Framework.Eka.Optional.Option<string> value)
    {
        throw new NotSupportedException("Changing a native text field needs the native product.");
    }
}
