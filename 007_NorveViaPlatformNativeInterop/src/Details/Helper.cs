using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The kinds of Prague struct attributes that the generated Prague wrappers read and write
    /// through <see cref="Helper"/>.
    /// </summary>
    public enum PragueAttrType
    {
        PRAT_UINT8,
        PRAT_U8_BOOL,
        PRAT_UINT32,
        PRAT_UINT64,
        PRAT_UTF8_STR,
        PRAT_OBJECT,
        PRAT_BINARYDATA
    }

    /// <summary>
    /// Reads and writes one attribute of a Prague struct at a byte offset into the memory its
    /// holder gives, by the attribute's kind. Numbers and flags are read in place; strings, nested
    /// objects and binary data are objects of the product's native runtime (see
    /// <see cref="NativePragueString"/> and <see cref="NativePragueStruct"/>).
    /// </summary>
    internal static unsafe class Helper
    {
        /// <summary>A string attribute is a native string object of 16 bytes.</summary>
        private const ulong StringSize = 16;

        public static T __ReadAttribute__<T>(IStructHolder holder, ulong offset, PragueAttrType type, bool owned = false)
        {
            byte* field = (byte*)holder.GetValue() + offset;
            object value;
            switch (type)
            {
                case PragueAttrType.PRAT_UINT8:
                    value = *field;
                    break;
                case PragueAttrType.PRAT_U8_BOOL:
                    value = *field != 0;
                    break;
                case PragueAttrType.PRAT_UINT32:
                    value = *(uint*)field;
                    break;
                case PragueAttrType.PRAT_UINT64:
                    value = *(ulong*)field;
                    break;
                case PragueAttrType.PRAT_UTF8_STR:
                    value = NativeFieldAccessor.ReadString(holder, offset, StringSize, 0);
                    break;
                default:
                    throw new NotSupportedException($"Reading a Prague attribute of kind {type} needs the native product.");
            }
            return (T)value;
        }

        public static void __WriteAttribute__<T>(T value, IStructHolder holder, ulong offset, PragueAttrType type)
        {
            byte* field = (byte*)holder.GetValue() + offset;
            switch (type)
            {
                case PragueAttrType.PRAT_UINT8:
                    *field = (byte)(object)value;
                    break;
                case PragueAttrType.PRAT_U8_BOOL:
                    *field = (bool)(object)value ? (byte)1 : (byte)0;
                    break;
                case PragueAttrType.PRAT_UINT32:
                    *(uint*)field = (uint)(object)value;
                    break;
                case PragueAttrType.PRAT_UINT64:
                    *(ulong*)field = (ulong)(object)value;
                    break;
                case PragueAttrType.PRAT_UTF8_STR:
                    NativeFieldAccessor.WriteString((string)(object)value, holder, offset, StringSize);
                    break;
                default:
                    throw new NotSupportedException($"Writing a Prague attribute of kind {type} needs the native product.");
            }
        }

        /// <summary>
        /// An array attribute (PR_ARRAY): a native vector of objects of the product's runtime.
        /// </summary>
        public static IExtendedList<T> __ReadArray__<T>(IStructHolder holder, ulong offset, PragueAttrType type, bool owned = false)
        {
            throw new NotSupportedException($"Reading a Prague array attribute of kind {type} needs the native product.");
        }
    }
}
