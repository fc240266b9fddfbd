using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The field accessors that the Prague structs of the second generator call (ProtectionSettings and the
    /// KlAv structs through NativeInteropWrapper): offset and size in bytes of the field in its struct, then
    /// the field's number for reads. Plain values go through NativeFieldAccessor; a struct field is a view on
    /// the struct's own memory; a vector field is a list over the native vector at the offset, worked through
    /// the native vector API of its item type.
    /// </summary>
    internal static unsafe class NativeFieldAccess
    {
        private static byte* Field(IStructHolder holder, ulong offset) => (byte*)holder.GetValue() + offset;

        /// <summary>
        /// A bool field is as wide as the size passed: one byte or four; any nonzero value reads as true.
        /// </summary>
        public static bool ReadBool(IStructHolder holder, ulong offset, ulong size, ulong field)
            => size == 1 ? NativeFieldAccessor.ReadByte(holder, offset, size, field) != 0
                         : NativeFieldAccessor.ReadUInt32(holder, offset, size, field) != 0;

        public static void WriteBool(bool value, IStructHolder holder, ulong offset, ulong size)
        {
            if (size == 1)
                NativeFieldAccessor.WriteByte(value ? (byte)1 : (byte)0, holder, offset, size);
            else
                NativeFieldAccessor.WriteUInt32(value ? 1u : 0u, holder, offset, size);
        }

        public static byte ReadByte(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccessor.ReadByte(holder, offset, size, field);

        public static void WriteByte(byte value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteByte(value, holder, offset, size);

        public static uint ReadUInt32(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccessor.ReadUInt32(holder, offset, size, field);

        public static void WriteUInt32(uint value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteUInt32(value, holder, offset, size);

        public static ulong ReadUInt64(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccessor.ReadUInt64(holder, offset, size, field);

        public static void WriteUInt64(ulong value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteUInt64(value, holder, offset, size);

        public static string ReadString(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccessor.ReadString(holder, offset, size, field);

        public static void WriteString(string value, IStructHolder holder, ulong offset, ulong size)
            => NativeFieldAccessor.WriteString(value, holder, offset, size);

        /// <summary>
        /// A struct embedded in its owner: the wrapper reads and writes the owner's memory at the offset.
        /// </summary>
        public static T ReadStruct<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => WrapStruct<T>(new StructHolderFieldReference(holder, Field(holder, offset)));

        /// <summary>
        /// Copies value into the embedded struct through the native serializer of its struct id.
        /// </summary>
        public static void WriteStruct<T>(T value, IStructHolder holder, ulong offset, ulong size) where T : PragueStruct
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            global::Module1.AssignPragueStruct(NativeStructInfoAttribute.Get(typeof(T)).Id, Field(holder, offset), value.Holder.GetValue());
            GC.KeepAlive(value);
        }

        public static ForUnchangedObjects ReadForUnchangedObjects(IStructHolder holder, ulong offset, ulong size, ulong field)
            => ReadStruct<ForUnchangedObjects>(holder, offset, size, field);

        public static void WriteForUnchangedObjects(ForUnchangedObjects value, IStructHolder holder, ulong offset, ulong size)
            => WriteStruct(value, holder, offset, size);

        public static IExtendedList<uint> ReadUInt32List(IStructHolder holder, ulong offset, ulong size, ulong field)
            => new UInt32PragueVector(new StructHolderFieldReference(holder, Field(holder, offset)), global::Module1.UInt32VectorApi());

        public static IExtendedList<sbyte> ReadSByteList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => new SByteVector(new StructHolderFieldReference(holder, Field(holder, offset)), global::Module1.SByteVectorApi());

        public static IExtendedList<string> ReadStringList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => new PragueItemVector<string>(new StructHolderFieldReference(holder, Field(holder, offset)), global::Module1.StringVectorApi(),
                item => NativePragueString.Read((byte*)item),
                (value, item) => NativePragueString.Write(value, (byte*)item),
                (l, r) => l == r);

        /// <summary>
        /// A vector of structs stored inline: each item is a view on its slot of the vector.
        /// </summary>
        public static IExtendedList<T> ReadStructList<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
        {
            var id = NativeStructInfoAttribute.Get(typeof(T)).Id;
            var vectorHolder = new StructHolderFieldReference(holder, Field(holder, offset));
            return new PragueItemVector<T>(vectorHolder, global::Module1.StructVectorApi(id),
                item => WrapStruct<T>(new StructHolderFieldReference(vectorHolder, (void*)item)),
                (value, item) => global::Module1.AssignPragueStruct(id, (void*)item, value.Holder.GetValue()),
                (l, r) => l.Holder.GetValue() == r.Holder.GetValue());
        }

        public static IExtendedList<ObjectPathMask> ReadObjectPathMaskList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => ReadStructList<ObjectPathMask>(holder, offset, size, field);

        public static IExtendedList<EnabledStrItem> ReadEnabledStrItemList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => ReadStructList<EnabledStrItem>(holder, offset, size, field);

        // The wrappers take their holder through a constructor that may be internal, as PragueStruct.DeepCopyStruct does.
        private static T WrapStruct<T>(IStructHolder holder) where T : PragueStruct
            => (T)Activator.CreateInstance(typeof(T),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { holder }, null);
    }

    /// <summary>
    /// A native vector whose items are read and written by the given converters on the item's memory.
    /// </summary>
    internal sealed unsafe class PragueItemVector<T> : PragueVectorWrapper<T>
    {
        private readonly Func<IntPtr, T> m_read;
        private readonly Action<T, IntPtr> m_write;
        private readonly Func<T, T, bool> m_equal;

        public PragueItemVector(IStructHolder holder, tag_cVectorApi* vectorHelper,
            Func<IntPtr, T> read, Action<T, IntPtr> write, Func<T, T, bool> equal)
            : base(holder, vectorHelper)
        {
            m_read = read;
            m_write = write;
            m_equal = equal;
        }

        public override T this[int index]
        {
            get
            {
                var result = m_read(new IntPtr(GetItemPointer(index)));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                m_write(value, new IntPtr(GetItemPointer(index)));
                GC.KeepAlive(this);
            }
        }

        protected override bool IsEqual(T l, T r) => m_equal(l, r);
    }
}

internal partial class Module1
{
    // The native vector API tables of the Prague vectors of signed bytes, of strings and of the structs
    // of one struct id, and the native serializer's copy of one struct into another of its id.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NorveVia.Platform.NativeInterop.tag_cVectorApi* SByteVectorApi();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NorveVia.Platform.NativeInterop.tag_cVectorApi* StringVectorApi();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NorveVia.Platform.NativeInterop.tag_cVectorApi* StructVectorApi(uint structId);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignPragueStruct(uint structId, void* to, void* from);
}
