/*
 * Exposes a fixed-layout native block of 456 bytes as typed, overridable properties, each of which
 * forwards to a NativeFieldAccess read or write helper with the inherited Holder, a byte offset
 * and a byte size. Getters also pass a fourth argument that counts up from 0 to 73 in declaration
 * order, while setters pass only the value, Holder, offset and size. The fields in this class
 * start at offsets from 104 to 452, and those offsets do not follow declaration order, so only the
 * offset fixes where a value lives. Every accessor calls GC.KeepAlive(this) after its helper
 * returns. List-typed fields have getters only.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.BinaryStreams;
using NorveVia.Platform.NativeInterop.BinaryStreams;
using NorveVia.Platform.NativeInterop.BinaryStreams.Converters;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Size 456 covers the highest field read here, the one-byte value at offset 452, which ends at
    /// 453. Bytes 453 to 455 are not read or written by any property in this class. The Id value is
    /// passed through as given.
    /// </summary>
    [NativeStructInfo(Id = 1003776u, Size = 456u)]
    public class ProtectionSettings : ScanSettings
    {

        /// <summary>
        /// Four-byte unsigned value at offset 104, the lowest slot used in this class. The accessor
        /// adds no range check, so any uint written lands unchanged in bytes 104 to 107.
        /// </summary>
        public virtual
            uint ScanAction
        {
            get
            {
                // The arguments are Holder, offset and size, plus an index that only reads pass.
                // The index is 0 here and rises by one for each later property in declaration
                // order, ending at 73 for StandaloneSandboxUrgent.
                var result = NativeFieldAccess.ReadUInt32(Holder, 104ul, 4ul, 0ul);
                // KeepAlive is called after the read so that this object stays reachable until
                // NativeFieldAccess has finished using Holder. Moved before the call, it would no
                // longer cover the native access.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The setter repeats the getter's offset and size, here 104 and 4, but takes no
                // index. Any layout change must update both accessors together, or reads and
                // writes would hit different bytes.
                NativeFieldAccess.WriteUInt32(value, Holder, 104ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Directly follows ScanAction: 104 + 4 = 108, so this value occupies bytes 108 to 111.
        /// </summary>
        public virtual
            uint DetectMask
        {
            get
            {
                // Index 1, one more than ScanAction's 0, because this is the second property
                // declared.
                var result = NativeFieldAccess.ReadUInt32(Holder, 108ul, 4ul, 1ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 108ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Occupies bytes 112 to 115 and ends the run of three uint slots that opens the layout.
        /// </summary>
        public virtual
            uint AskActions
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 112ul, 4ul, 2ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 112ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Boolean kept in a four-byte slot at 116. The size argument 4, not the MarshalAs
        /// attribute, decides how many bytes the helper reads or writes.
        /// </summary>
        public virtual
            bool UseIChecker
        {
            // The attribute marshals this accessor's return as a one-byte bool when the accessor
            // itself is called across an interop boundary. It has no effect on the
            // NativeFieldAccess call inside.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 116ul, 4ul, 3ul);
                GC.KeepAlive(this);
                return result;
            }
            // Same one-byte marshalling for the incoming value when the setter is called through
            // interop. The stored width stays 4 bytes, as given to WriteBool.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 116ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Stored at 124 although declared before UseIStreams at 120, so these two slots are
        /// swapped relative to declaration order. Reordering the properties leaves the layout
        /// unchanged; only editing an offset moves a field.
        /// </summary>
        public virtual
            bool UseMSVerify
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Index 4 with offset 124. UseIStreams below has index 5 with offset 120, which
                // shows the index follows declaration order, not byte position.
                var result = NativeFieldAccess.ReadBool(Holder, 124ul, 4ul, 4ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 124ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Fills bytes 120 to 123, between UseIChecker (116) and UseMSVerify (124).
        /// </summary>
        public virtual
            bool UseIStreams
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 120ul, 4ul, 5ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 120ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 128, following UseMSVerify's slot at 124.
        /// </summary>
        public virtual
            bool UseExcludes
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 128ul, 4ul, 6ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 128ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Unsigned four-byte value at 132. It sits inside the run of four-byte slots, so changing
        /// its size would shift nothing else but would overlap TryDisinfect at 136.
        /// </summary>
        public virtual
            uint ABSNumber
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 132ul, 4ul, 7ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 132ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Starts a run of four-byte booleans spaced 4 apart: 136, 140, 144, 148, 152, 156 and 160,
        /// one per property through UseSizeLimit.
        /// </summary>
        public virtual
            bool TryDisinfect
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 136ul, 4ul, 8ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 136ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 140.
        /// </summary>
        public virtual
            bool TryDelete
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 140ul, 4ul, 9ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 140ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 144.
        /// </summary>
        public virtual
            bool TryDeleteContainer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 144ul, 4ul, 10ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 144ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 148.
        /// </summary>
        public virtual
            bool TryCureOnReboot
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 148ul, 4ul, 11ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 148ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 152.
        /// </summary>
        public virtual
            bool AskPassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 152ul, 4ul, 12ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 152ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 156.
        /// </summary>
        public virtual
            bool RegisterThreats
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 156ul, 4ul, 13ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 156ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Flag at 160, next to SizeLimit at 164. Nothing in this class links the two: each setter
        /// writes only its own slot, so setting one never changes the other.
        /// </summary>
        public virtual
            bool UseSizeLimit
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 160ul, 4ul, 14ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 160ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Bytes 164 to 167. The value is passed through as a raw uint with no unit conversion or
        /// range check in this accessor.
        /// </summary>
        public virtual
            uint SizeLimit
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 164ul, 4ul, 15ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 164ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flag at 168, next to TimeLimit at 172. As with the size pair, the two slots are written
        /// independently.
        /// </summary>
        public virtual
            bool UseTimeLimit
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 168ul, 4ul, 16ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 168ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Bytes 172 to 175, followed directly by ExcludeByMask at 176.
        /// </summary>
        public virtual
            uint TimeLimit
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 172ul, 4ul, 17ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 172ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Four-byte boolean at 176. Bytes 180 to 183 are not used by any property here, so the
        /// next slot, ExcludeList, starts at 184.
        /// </summary>
        public virtual
            bool ExcludeByMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 176ul, 4ul, 18ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 176ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// A 16-byte slot at 184 to 199 holding a list of ObjectPathMask. The property has only a
        /// getter, so the list object cannot be replaced through it.
        /// </summary>
        public virtual
            IExtendedList<ObjectPathMask> ExcludeList
        {
            get
            {
                // ReadObjectPathMaskList receives the slot's offset 184 and size 16 and returns
                // the IExtendedList view. Index 19 follows ExcludeByMask's 18.
                var result = NativeFieldAccess.ReadObjectPathMaskList(Holder, 184ul, 16ul, 19ul);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Four-byte boolean at 200, right after ExcludeList ends at 199. Bytes 204 to 207 are not
        /// used before IncludeList.
        /// </summary>
        public virtual
            bool IncludeByMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 200ul, 4ul, 20ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 200ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Second ObjectPathMask list, at 208 to 223. It ends just before ExcludeByVerdictMask at
        /// 224, which is declared much later in the class.
        /// </summary>
        public virtual
            IExtendedList<ObjectPathMask> IncludeList
        {
            get
            {
                var result = NativeFieldAccess.ReadObjectPathMaskList(Holder, 208ul, 16ul, 21ul);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Lies at 248 because ExcludeByVerdictMaskList fills 232 to 247 (232 + 16 = 248).
        /// </summary>
        public virtual
            uint DetectByMaskAction
        {
            get
            {
                // Index 22, even though the slot sits after fields with indexes 69 and 70.
                var result = NativeFieldAccess.ReadUInt32(Holder, 248ul, 4ul, 22ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 248ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// 16-byte list of EnabledStrItem at 256 to 271, exposed through its own
        /// ReadEnabledStrItemList helper and read-only like the other lists.
        /// </summary>
        public virtual
            IExtendedList<EnabledStrItem> DetectMasksList
        {
            get
            {
                var result = NativeFieldAccess.ReadEnabledStrItemList(Holder, 256ul, 16ul, 23ul);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Unsigned value at 272 to 275, immediately after DetectMasksList.
        /// </summary>
        public virtual
            uint TimeoutForCancelRequest
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 272ul, 4ul, 24ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 272ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Four-byte boolean at 276.
        /// </summary>
        public virtual
            bool ActiveDisinfection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 276ul, 4ul, 25ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 276ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 280. Bytes 284 to 287 are not used by any property here, so
        /// ForUnchangedObjects starts at 288.
        /// </summary>
        public virtual
            bool ScanUnchangedObjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 280ul, 4ul, 26ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 280ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// An 8-byte ForUnchangedObjects value at 288 to 295. Unlike the list slots, it has a
        /// setter, through WriteForUnchangedObjects.
        /// </summary>
        public virtual
            ForUnchangedObjects ForUnchangedObjects
        {
            get
            {
                // A dedicated helper converts the 8 bytes to the ForUnchangedObjects type. The
                // generic uint and bool readers are not used for this slot.
                var result = NativeFieldAccess.ReadForUnchangedObjects(Holder, 288ul, 8ul, 27ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The write uses the same offset 288 and size 8 as the read. Changing either on
                // one side only would leave the two accessors out of step.
                NativeFieldAccess.WriteForUnchangedObjects(value, Holder, 288ul, 8ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unsigned value at 296, which is 288 + 8, right after the 8-byte ForUnchangedObjects
        /// slot.
        /// </summary>
        public virtual
            uint MandatoryScanPeriod
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 296ul, 4ul, 28ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 296ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Four-byte boolean at 300, the first of the slots whose names start with Emul: 300, 304,
        /// 308 and 312.
        /// </summary>
        public virtual
            bool EmulEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 300ul, 4ul, 29ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 300ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Unsigned value at 304. Nothing here ties it to EmulEnable at 300; each is written on its
        /// own.
        /// </summary>
        public virtual
            uint EmulValue
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 304ul, 4ul, 30ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 304ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A bool stored in four bytes at 308, despite the plural name.
        /// </summary>
        public virtual
            bool EmulFlags
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 308ul, 4ul, 31ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 308ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 312. Its companion value, EmulScriptValue, sits far away at 344.
        /// </summary>
        public virtual
            bool EmulScriptEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 312ul, 4ul, 32ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 312ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Unsigned value at 316 to 319.
        /// </summary>
        public virtual
            uint RecursionLevel
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 316ul, 4ul, 33ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 316ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unsigned value at 320, followed by ScanIoPriority at 324. Neither accessor checks the
        /// value's range.
        /// </summary>
        public virtual
            uint ScanThreadPriority
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 320ul, 4ul, 34ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 320ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        public virtual
            uint ScanIoPriority
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 324ul, 4ul, 35ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 324ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// String held in a 16-byte slot at 328 to 343. The slot has the same size as the list
        /// slots, and the next field starts at 344.
        /// </summary>
        public virtual
            string ScanActionName
        {
            get
            {
                // ReadString turns the 16-byte slot into a managed string. How a null or empty
                // native value comes back is decided by the helper, not here.
                var result = NativeFieldAccess.ReadString(Holder, 328ul, 16ul, 36ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // WriteString receives the same offset and size as the getter. The value's length
                // is not checked in this accessor.
                NativeFieldAccess.WriteString(@value, Holder, 328ul, 16ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unsigned value at 344, right after the string slot. It is stored separately from the
        /// EmulScriptEnable flag at 312.
        /// </summary>
        public virtual
            uint EmulScriptValue
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 344ul, 4ul, 37ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 344ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unsigned value at 348. It is separate from both SizeLimit (164) and UseSizeLimit (160).
        /// </summary>
        public virtual
            uint SizeLimitType
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 348ul, 4ul, 38ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 348ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Starts a run of four-byte booleans at 352, 356, 360, 364, 368 and 376, broken by the
        /// uint SyncUdsTimeLimit at 372.
        /// </summary>
        public virtual
            bool UseCachedIO
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 352ul, 4ul, 39ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 352ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        public virtual
            bool UseSpecialAlert
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 356ul, 4ul, 40ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 356ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 360.
        /// </summary>
        public virtual
            bool UseICheckerSimultaneouslyWithISwift
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 360ul, 4ul, 41ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 360ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 364.
        /// </summary>
        public virtual
            bool UseWhitelistCheck
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 364ul, 4ul, 42ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 364ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 368.
        /// </summary>
        public virtual
            bool ForbidTopObjectDeletion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 368ul, 4ul, 43ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 368ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Unsigned value at 372, between two four-byte boolean slots.
        /// </summary>
        public virtual
            uint SyncUdsTimeLimit
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 372ul, 4ul, 44ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 372ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Four-byte boolean at 376.
        /// </summary>
        public virtual
            bool UseFastCheckerOnAvServer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 376ul, 4ul, 45ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 376ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 380.
        /// </summary>
        public virtual
            bool SendArchiveContent2Ksn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 380ul, 4ul, 46ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 380ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Unsigned value at 384, followed by the UsePackerTypeMask flag at 388 and its mask at
        /// 392.
        /// </summary>
        public virtual
            uint KsnUseMode
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 384ul, 4ul, 47ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 384ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flag at 388. PackerTypeMask at 392 is written independently of it.
        /// </summary>
        public virtual
            bool UsePackerTypeMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 388ul, 4ul, 48ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 388ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Unsigned mask at 392 to 395, passed through as a raw uint.
        /// </summary>
        public virtual
            uint PackerTypeMask
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 392ul, 4ul, 49ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 392ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Four-byte boolean at 396.
        /// </summary>
        public virtual
            bool CheckFalseAlarm
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 396ul, 4ul, 50ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 396ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 400, the last four-byte boolean in this part of the layout.
        /// </summary>
        public virtual
            bool ForceSendToKsn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 400ul, 4ul, 51ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 400ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Exposed as a raw byte rather than a bool, so any value from 0 to 255 is passed through
        /// unchanged. The one-byte fields sit at 404, 405 and 406.
        /// </summary>
        public virtual
            byte PropagateISwiftVerdictToAltStreams
        {
            get
            {
                // Size 1 makes the helper touch only byte 404. Byte 407 is not used before the
                // list at 408.
                var result = NativeFieldAccess.ReadByte(Holder, 404ul, 1ul, 52ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteByte(value, Holder, 404ul, 1ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// One raw byte at 405.
        /// </summary>
        public virtual
            byte UseExternalEngine
        {
            get
            {
                var result = NativeFieldAccess.ReadByte(Holder, 405ul, 1ul, 53ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteByte(value, Holder, 405ul, 1ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// One raw byte at 406, the last of the three byte-typed properties.
        /// </summary>
        public virtual
            byte ForceCheckForActiveDetect
        {
            get
            {
                var result = NativeFieldAccess.ReadByte(Holder, 406ul, 1ul, 54ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteByte(value, Holder, 406ul, 1ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A 16-byte slot at 408 to 423 holding a list of uint, read-only like the other lists.
        /// </summary>
        public virtual
            IExtendedList<uint> DetectFormatList
        {
            get
            {
                // Index 55, read from offset 408 with size 16. The next field starts at 424 (408 +
                // 16).
                var result = NativeFieldAccess.ReadUInt32List(Holder, 408ul, 16ul, 55ul);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// From here on, booleans occupy one byte. Bytes 424 to 427 are filled by this property and
        /// by three declared later: DetectCorruptedObjects (425), DetectPasswordProtectedObjects
        /// (426) and ForceAdvancedDisinfection (427).
        /// </summary>
        public virtual
            bool ProhibitMailBaseDeletion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Size 1 here, where earlier booleans use 4, so the helper reads a single byte at
                // 424.
                var result = NativeFieldAccess.ReadBool(Holder, 424ul, 1ul, 56ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 424ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Unsigned value at 428, right after the four one-byte booleans at 424 to 427.
        /// </summary>
        public virtual
            uint DetectMethods
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 428ul, 4ul, 57ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 428ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unsigned value at 432 to 435.
        /// </summary>
        public virtual
            uint DetectByMetaScanOptions
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 432ul, 4ul, 58ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 432ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Lives at 427, inside the byte group before DetectMethods, even though it is declared
        /// after the uints at 428 and 432. Its index is 59.
        /// </summary>
        public virtual
            bool ForceAdvancedDisinfection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The read index 59 follows declaration order, while the offset 427 places the
                // byte below fields with smaller indexes.
                var result = NativeFieldAccess.ReadBool(Holder, 427ul, 1ul, 59ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 427ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// One-byte boolean at 425.
        /// </summary>
        public virtual
            bool DetectCorruptedObjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 425ul, 1ul, 60ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 425ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// One-byte boolean at 426.
        /// </summary>
        public virtual
            bool DetectPasswordProtectedObjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 426ul, 1ul, 61ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 426ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Unsigned value at 436 to 439. This accessor does not check that the value is non-zero or
        /// within any limit.
        /// </summary>
        public virtual
            uint BigReadBufferSize
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 436ul, 4ul, 62ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 436ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// One-byte boolean at 440. It starts a byte group at 440, 441 and 442; byte 443 is not
        /// used before the uint at 444.
        /// </summary>
        public virtual
            bool UseStandaloneSandbox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 440ul, 1ul, 63ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 440ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// One-byte boolean at 441.
        /// </summary>
        public virtual
            bool StandaloneSandboxProcessSubobjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 441ul, 1ul, 64ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 441ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// One-byte boolean at 449, in the byte run from 448 to 452.
        /// </summary>
        public virtual
            bool AllowMailPasswordGrabbing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 449ul, 1ul, 65ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 449ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// One-byte boolean at 450.
        /// </summary>
        public virtual
            bool ForceSilentMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 450ul, 1ul, 66ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 450ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// One-byte boolean at 451.
        /// </summary>
        public virtual
            bool AllowPragueArchivers
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 451ul, 1ul, 67ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 451ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Fills byte 442, next to the two sandbox flags at 440 and 441, although it is declared
        /// much later.
        /// </summary>
        public virtual
            bool StandaloneSandboxUseCacheOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = NativeFieldAccess.ReadBool(Holder, 442ul, 1ul, 68ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 442ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Four-byte boolean at 224, declared near the end but placed between IncludeList (208 to
        /// 223) and its own list at 232. Bytes 228 to 231 are not used.
        /// </summary>
        public virtual
            bool ExcludeByVerdictMask
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Index 69 with offset 224: the far-apart index and offset reflect declaration
                // order versus layout.
                var result = NativeFieldAccess.ReadBool(Holder, 224ul, 4ul, 69ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 224ul, 4ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// A 16-byte list of strings at 232 to 247, read-only. It ends just before
        /// DetectByMaskAction at 248.
        /// </summary>
        public virtual
            IExtendedList<string> ExcludeByVerdictMaskList
        {
            get
            {
                var result = NativeFieldAccess.ReadStringList(Holder, 232ul, 16ul, 70ul);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Unsigned value at 444 to 447. It lies between the sandbox byte flags and the byte run
        /// that starts at 448.
        /// </summary>
        public virtual
            uint StandaloneSandboxSubmitTryLimit
        {
            get
            {
                var result = NativeFieldAccess.ReadUInt32(Holder, 444ul, 4ul, 71ul);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeFieldAccess.WriteUInt32(value, Holder, 444ul, 4ul);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// One-byte boolean at 452, the highest offset in the class. It ends at 453, inside the
        /// declared Size of 456.
        /// </summary>
        public virtual
            bool AllowMultipleAskPassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Index 72, although this is the highest offset.
                var result = NativeFieldAccess.ReadBool(Holder, 452ul, 1ul, 72ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 452ul, 1ul);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Last property declared, with index 73, but placed at 448, the first byte of the run from
        /// 448 to 452.
        /// </summary>
        public virtual
            bool StandaloneSandboxUrgent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads one byte at 448. StandaloneSandboxSubmitTryLimit ends at 447, so this byte
                // is the next one after it.
                var result = NativeFieldAccess.ReadBool(Holder, 448ul, 1ul, 73ul);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeFieldAccess.WriteBool(@value, Holder, 448ul, 1ul);
                GC.KeepAlive(this);
            }

        }

    }
}
