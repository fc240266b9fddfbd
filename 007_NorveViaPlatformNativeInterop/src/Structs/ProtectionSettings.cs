/*
 * Exposes a native settings block, declared as 388 bytes, as typed properties. Each property is
 * bound to a fixed byte offset inside memory reached through the Holder inherited from
 * ScanSettings. Scalar getters take the current native address from Holder.GetValue(), add their
 * offset, and read four bytes as uint or one byte as byte or bool. Setters, strings, the nested
 * structure and the lists go through MarshalDetails.NativeDetails, passing the same offset plus a
 * width. Nothing is cached on the managed side, so every get reads native memory afresh and every
 * set writes straight into it. Declaration order does not follow the native layout, so offsets,
 * not positions in this file, decide where a field lives.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// The declared Size of 388 bounds every offset below. The lowest offset mapped in this class
    /// is 84. The highest is AllowMultipleAskPassword at 384, one byte wide, so it ends well inside
    /// the block. The Id is passed to the attribute as it stands.
    /// </summary>
    [NativeStructInfo(Id = 1003776u, Size = 388u)]
    public class ProtectionSettings : ScanSettings
    {
        /// <summary>
        /// Four-byte field at offset 84, the first this class maps; every uint property follows the
        /// same getter pattern. It reads an int at GetValue()+84 and reinterprets the bits as uint.
        /// In the default unchecked context, a native 0xFFFFFFFF therefore comes back as
        /// 4294967295, not -1.
        /// </summary>
        public virtual uint ScanAction
        {
            get
            {
                // Holder is fetched once into a local, so the address is taken from the same
                // holder that is later kept alive.
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 84);
                // After GetValue() returns, only a raw address is in use. Without these calls the
                // GC could treat the holder and this object as unreachable before the read
                // finishes. Keeping both alive until after ReadInt32 stops any cleanup they own
                // from running mid-read.
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                // The setter passes the value, the holder, offset 84 and width 4 to
                // WriteSimpleType. It then keeps this alive until the write has returned. No range
                // check is made, so any uint is accepted.
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 84u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Four-byte field at offset 88, directly after ScanAction. It is read and written as a
        /// plain unsigned value, so any of 0 to 4294967295 round-trips unchanged.
        /// </summary>
        public virtual uint DetectMask
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 88);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 88u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Four-byte field at offset 92, the last uint before the run of flags that starts at 96.
        /// </summary>
        public virtual uint AskActions
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 92);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 92u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 96. Every bool property follows the same pattern: the getter reads a
        /// single byte and returns true for any nonzero value, so a stored 2 reads as true. The
        /// setter passes width 4, so the flag occupies the slot from 96 to 99.
        /// </summary>
        public virtual bool UseIChecker
        {
            // MarshalAs U1 on the getter's return, and on the setter's parameter below, describes
            // the bool as a one-byte value wherever it is marshaled.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                // Only the byte at the offset decides the result. The other bytes of the four-byte
                // slot are not examined on read.
                bool result = Marshal.ReadByte(structHolder.GetValue() + 96) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Writes the flag through WriteSimpleType with width 4 at offset 96, the slot
                // whose first byte the getter reads.
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 96u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 104, not 100: UseIStreams, declared after it, is the one at 100. Any new
        /// property must be placed by native offset, not by its position in this file.
        /// </summary>
        public virtual bool UseMSVerify
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 104) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 104u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 100, between UseIChecker at 96 and UseMSVerify at 104, with a four-byte
        /// slot like its neighbours.
        /// </summary>
        public virtual bool UseIStreams
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 100) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 100u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 108. It closes the 96 to 111 group of four-byte flag slots before
        /// ABSNumber at 112.
        /// </summary>
        public virtual bool UseExcludes
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 108) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 108u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 112. Nothing here limits its range, so 0 and
        /// 4294967295 are both stored as given.
        /// </summary>
        public virtual uint ABSNumber
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 112);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 112u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 116. It starts a run of six four-byte flag slots through RegisterThreats
        /// at 136, each placed 4 bytes after the last.
        /// </summary>
        public virtual bool TryDisinfect
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 116) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 116u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 120, read from its first byte and written with width 4.
        /// </summary>
        public virtual bool TryDelete
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 120) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 120u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 124, independent of TryDelete at 120. No property here enforces any
        /// relation between the two.
        /// </summary>
        public virtual bool TryDeleteContainer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 124) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 124u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 128, in the same four-byte slot pattern as the other Try flags.
        /// </summary>
        public virtual bool TryCureOnReboot
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 128) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 128u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 132. Like every flag, any nonzero native byte, for example 0xFF, reads as
        /// true.
        /// </summary>
        public virtual bool AskPassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 132) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 132u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 136, the last of the run that began at 116.
        /// </summary>
        public virtual bool RegisterThreats
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 136) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 136u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 140, stored just before SizeLimit at 144. The two are read and written
        /// independently, so setting SizeLimit does not change this flag.
        /// </summary>
        public virtual bool UseSizeLimit
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 140) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 140u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 144. No unit or bound is applied here, so 0 is stored
        /// as 0.
        /// </summary>
        public virtual uint SizeLimit
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 144);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 144u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 148, paired by position with TimeLimit at 152, but with no link between
        /// them in this code.
        /// </summary>
        public virtual bool UseTimeLimit
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 148) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 148u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 152. A native value above int.MaxValue, such as
        /// 3000000000, is returned intact because the read int is cast back to uint.
        /// </summary>
        public virtual uint TimeLimit
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 152);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 152u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 156, directly before ExcludeList at 160.
        /// </summary>
        public virtual bool ExcludeByMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 156) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 156u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// List at offset 160 with width 12, so it spans 160 to 171 and ends where IncludeByMask
        /// begins at 172. The list is built by ReadArray from the holder on each get, with 19
        /// passed as given. There is no setter, so the list object cannot be replaced through this
        /// property.
        /// </summary>
        public virtual IExtendedList<ObjectPathMask> ExcludeList
        {
            get
            {
                // Only this is kept alive: no raw address is taken here, and the holder is handed
                // to ReadArray instead.
                IExtendedList<ObjectPathMask> result = MarshalDetails.NativeDetails.ReadArray<ObjectPathMask>(Holder, 160u, 12u, 19u);
                GC.KeepAlive((object)this);
                return result;
            }
        }
        /// <summary>
        /// Flag at offset 172, read from the single byte at that offset and written with width 4.
        /// </summary>
        public virtual bool IncludeByMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 172) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 172u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// List at offset 176 with width 12, spanning 176 to 187. ExcludeByVerdictMask follows at
        /// 188, declared near the end of the class. ReadArray receives 21 as given, and there is no
        /// setter.
        /// </summary>
        public virtual IExtendedList<ObjectPathMask> IncludeList
        {
            get
            {
                IExtendedList<ObjectPathMask> result = MarshalDetails.NativeDetails.ReadArray<ObjectPathMask>(Holder, 176u, 12u, 21u);
                GC.KeepAlive((object)this);
                return result;
            }
        }
        /// <summary>
        /// Four-byte field at offset 204. In declaration order it jumps from IncludeList at 176,
        /// because 188 to 203 belong to ExcludeByVerdictMask (188) and ExcludeByVerdictMaskList
        /// (192 to 203), declared further down.
        /// </summary>
        public virtual uint DetectByMaskAction
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 204);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 204u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// List of EnabledStrItem at offset 208 with width 12, spanning 208 to 219 up to
        /// TimeoutForCancelRequest at 220. It is read-only through this class and built by
        /// ReadArray with 23 passed as given.
        /// </summary>
        public virtual IExtendedList<EnabledStrItem> DetectMasksList
        {
            get
            {
                IExtendedList<EnabledStrItem> result = MarshalDetails.NativeDetails.ReadArray<EnabledStrItem>(Holder, 208u, 12u, 23u);
                GC.KeepAlive((object)this);
                return result;
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 220. A value of 0 is stored and returned like any
        /// other; nothing here treats it specially.
        /// </summary>
        public virtual uint TimeoutForCancelRequest
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 220);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 220u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 224, in a four-byte slot like the flags before it.
        /// </summary>
        public virtual bool ActiveDisinfection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 224) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 224u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 228, directly before the ForUnchangedObjects structure at 232.
        /// </summary>
        public virtual bool ScanUnchangedObjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 228) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 228u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Nested value at offset 232 with width 4, ending at 236 where MandatoryScanPeriod starts.
        /// Reads go through ReadStruct with 27 passed as given, and writes go through Write. Each
        /// get produces its value from native memory at that moment.
        /// </summary>
        public virtual ForUnchangedObjects ForUnchangedObjects
        {
            get
            {
                // As with the lists, no raw address is held here, so only this needs KeepAlive.
                ForUnchangedObjects result = MarshalDetails.NativeDetails.ReadStruct<ForUnchangedObjects>(Holder, 232u, 4u, 27u);
                GC.KeepAlive((object)this);
                return result;
            }
            set
            {
                // The whole four-byte value is written through Write at offset 232, not field by
                // field.
                MarshalDetails.NativeDetails.Write(value, Holder, 232u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 236, read fresh from native memory on every access.
        /// </summary>
        public virtual uint MandatoryScanPeriod
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 236);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 236u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 240. It sits in front of EmulValue at 244, but the two are written
        /// separately.
        /// </summary>
        public virtual bool EmulEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 240) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 240u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 244. The int read is reinterpreted, so a native -1
        /// surfaces as 4294967295.
        /// </summary>
        public virtual uint EmulValue
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 244);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 244u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Despite its name, this is exposed as a bool. Any nonzero byte at 248 collapses to true,
        /// so a stored 6 reads as true, and the setter can only write a bool back.
        /// </summary>
        public virtual bool EmulFlags
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 248) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 248u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 252. Its companion value, EmulScriptValue, is not adjacent but at 280,
        /// after ScanActionName.
        /// </summary>
        public virtual bool EmulScriptEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 252) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 252u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 256, with no bound applied on read or write.
        /// </summary>
        public virtual uint RecursionLevel
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 256);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 256u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 260. A negative native value would read back as a
        /// large uint, for example -2 as 4294967294.
        /// </summary>
        public virtual uint ScanThreadPriority
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 260);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 260u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 264, directly before the string at 268.
        /// </summary>
        public virtual uint ScanIoPriority
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 264);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 264u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// String at offset 268 with width 12, spanning 268 to 279 up to EmulScriptValue at 280.
        /// ReadString receives 36 as given. Writes go through WriteString, and how null or empty
        /// values are handled is left to those helpers.
        /// </summary>
        public virtual string ScanActionName
        {
            get
            {
                string result = MarshalDetails.NativeDetails.ReadString(Holder, 268u, 12u, 36u);
                GC.KeepAlive((object)this);
                return result;
            }
            set
            {
                // WriteString receives the same offset and width as the read, so a value set here
                // is what the getter decodes next.
                MarshalDetails.NativeDetails.WriteString(value, Holder, 268u, 12u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 280, immediately after the 12-byte ScanActionName
        /// region.
        /// </summary>
        public virtual uint EmulScriptValue
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 280);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 280u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 284. Nothing in this class ties its value to
        /// SizeLimit at 144.
        /// </summary>
        public virtual uint SizeLimitType
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 284);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 284u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 288, starting a run of five four-byte flag slots ending with
        /// ForbidTopObjectDeletion at 304.
        /// </summary>
        public virtual bool UseCachedIO
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 288) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 288u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 292, read from its first byte, any nonzero value meaning true.
        /// </summary>
        public virtual bool UseSpecialAlert
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 292) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 292u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 296, stored and read independently of UseIChecker at 96.
        /// </summary>
        public virtual bool UseICheckerSimultaneouslyWithISwift
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 296) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 296u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 300, written with width 4 like the other flags of this run.
        /// </summary>
        public virtual bool UseWhitelistCheck
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 300) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 300u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 304, the last of the run begun at 288.
        /// </summary>
        public virtual bool ForbidTopObjectDeletion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 304) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 304u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 308, between two flag slots.
        /// </summary>
        public virtual uint SyncUdsTimeLimit
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 308);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 308u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 312, in a four-byte slot like its neighbours.
        /// </summary>
        public virtual bool UseFastCheckerOnAvServer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 312) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 312u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 316, directly before the unsigned KsnUseMode at 320.
        /// </summary>
        public virtual bool SendArchiveContent2Ksn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 316) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 316u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 320. Values are passed through as raw uint, and no
        /// set of allowed values is checked here.
        /// </summary>
        public virtual uint KsnUseMode
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 320);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 320u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 324, stored apart from PackerTypeMask at 328. Clearing it does not clear
        /// the mask.
        /// </summary>
        public virtual bool UsePackerTypeMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 324) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 324u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 328, kept as the full 32-bit pattern, so every bit
        /// set natively is visible here.
        /// </summary>
        public virtual uint PackerTypeMask
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 328);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 328u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 332, using the same one-byte read and width-4 write as the earlier flags.
        /// </summary>
        public virtual bool CheckFalseAlarm
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 332) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 332u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 336, the last four-byte flag slot before the single-byte fields that
        /// start at 340.
        /// </summary>
        public virtual bool ForceSendToKsn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 336) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 336u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// From offset 340 the fields are one byte wide. This property, UseExternalEngine at 341
        /// and ForceCheckForActiveDetect at 342 occupy consecutive bytes, so the setter passes
        /// width 1. It is exposed as a raw byte, so a stored 2 stays 2 instead of folding to true.
        /// </summary>
        public virtual byte PropagateISwiftVerdictToAltStreams
        {
            get
            {
                IStructHolder structHolder = Holder;
                byte result = Marshal.ReadByte(structHolder.GetValue() + 340);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 340u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Raw byte at offset 341. The full range 0 to 255 round-trips, and width 1 matches the
        /// one-byte slot between 340 and 342.
        /// </summary>
        public virtual byte UseExternalEngine
        {
            get
            {
                IStructHolder structHolder = Holder;
                byte result = Marshal.ReadByte(structHolder.GetValue() + 341);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 341u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Raw byte at offset 342, read without any nonzero-to-bool conversion.
        /// </summary>
        public virtual byte ForceCheckForActiveDetect
        {
            get
            {
                IStructHolder structHolder = Holder;
                byte result = Marshal.ReadByte(structHolder.GetValue() + 342);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 342u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// List of uint at offset 344 with width 12, spanning 344 to 355 up to the byte flag at
        /// 356. ReadArray receives 55 as given, and no setter exists.
        /// </summary>
        public virtual IExtendedList<uint> DetectFormatList
        {
            get
            {
                IExtendedList<uint> result = MarshalDetails.NativeDetails.ReadArray<uint>(Holder, 344u, 12u, 55u);
                GC.KeepAlive((object)this);
                return result;
            }
        }
        /// <summary>
        /// Bytes 356 to 359 hold four one-byte flags declared out of order: this one at 356,
        /// DetectCorruptedObjects at 357, DetectPasswordProtectedObjects at 358 and
        /// ForceAdvancedDisinfection at 359. Each setter passes width 1 to match its one-byte slot.
        /// </summary>
        public virtual bool ProhibitMailBaseDeletion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 356) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 356u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 360, immediately after the four one-byte flags at 356
        /// to 359.
        /// </summary>
        public virtual uint DetectMethods
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 360);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 360u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 364, read as an int and reinterpreted as uint.
        /// </summary>
        public virtual uint DetectByMetaScanOptions
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 364);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 364u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 359, the last of the 356 to 359 group, written with width 1.
        /// </summary>
        public virtual bool ForceAdvancedDisinfection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 359) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 359u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 357, between ProhibitMailBaseDeletion at 356 and
        /// DetectPasswordProtectedObjects at 358.
        /// </summary>
        public virtual bool DetectCorruptedObjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 357) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 357u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 358, written with width 1 so the write matches its single-byte
        /// slot.
        /// </summary>
        public virtual bool DetectPasswordProtectedObjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 358) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 358u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 368. No minimum is enforced here, so 0 is stored as
        /// 0.
        /// </summary>
        public virtual uint BigReadBufferSize
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 368);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 368u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 372. It begins the 372 to 374 group with
        /// StandaloneSandboxProcessSubobjects and StandaloneSandboxUseCacheOnly, before the
        /// four-byte StandaloneSandboxSubmitTryLimit at 376.
        /// </summary>
        public virtual bool UseStandaloneSandbox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 372) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 372u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 373, written with width 1.
        /// </summary>
        public virtual bool StandaloneSandboxProcessSubobjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 373) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 373u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 381, in the 380 to 384 group of single-byte flags.
        /// </summary>
        public virtual bool AllowMailPasswordGrabbing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 381) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 381u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 382, read as true for any nonzero byte.
        /// </summary>
        public virtual bool ForceSilentMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 382) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 382u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 383, between ForceSilentMode at 382 and AllowMultipleAskPassword
        /// at 384.
        /// </summary>
        public virtual bool AllowPragueArchivers
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 383) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 383u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 374, the third of the 372 to 374 group, though declared after
        /// the 381 to 383 flags.
        /// </summary>
        public virtual bool StandaloneSandboxUseCacheOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 374) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 374u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// Flag at offset 188 in a four-byte slot, written with width 4. It lies between
        /// IncludeList (176 to 187) and its own list at 192, although it is declared here near the
        /// end.
        /// </summary>
        public virtual bool ExcludeByVerdictMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 188) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 188u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// List of strings at offset 192 with width 12, spanning 192 to 203 and ending where
        /// DetectByMaskAction begins at 204. ReadArray receives 70 as given, and there is no
        /// setter.
        /// </summary>
        public virtual IExtendedList<string> ExcludeByVerdictMaskList
        {
            get
            {
                IExtendedList<string> result = MarshalDetails.NativeDetails.ReadArray<string>(Holder, 192u, 12u, 70u);
                GC.KeepAlive((object)this);
                return result;
            }
        }
        /// <summary>
        /// Unsigned four-byte field at offset 376, following the one-byte flags at 372 to 374. No
        /// limit is applied to the count stored.
        /// </summary>
        public virtual uint StandaloneSandboxSubmitTryLimit
        {
            get
            {
                IStructHolder structHolder = Holder;
                int result = Marshal.ReadInt32(structHolder.GetValue() + 376);
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return (uint)result;
            }
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 376u, 4u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 384, the highest offset this class maps, inside the declared
        /// size of 388.
        /// </summary>
        public virtual bool AllowMultipleAskPassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 384) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 384u, 1u);
                GC.KeepAlive((object)this);
            }
        }
        /// <summary>
        /// One-byte flag at offset 380, first of the 380 to 384 single-byte group, written with
        /// width 1.
        /// </summary>
        public virtual bool StandaloneSandboxUrgent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IStructHolder structHolder = Holder;
                bool result = Marshal.ReadByte(structHolder.GetValue() + 380) != 0;
                GC.KeepAlive((object)structHolder);
                GC.KeepAlive((object)this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                MarshalDetails.NativeDetails.WriteSimpleType(value, Holder, 380u, 1u);
                GC.KeepAlive((object)this);
            }
        }
    }
}
