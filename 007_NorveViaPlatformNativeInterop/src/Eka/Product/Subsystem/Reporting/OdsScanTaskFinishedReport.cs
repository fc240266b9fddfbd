/*
 * Reads and writes a native scan-finished report through m_holder at fixed offsets from its base
 * address. Two nested structs, User at 88 and Application at 128, are returned as wrapper objects
 * built over the same holder, and their setters copy the source wrapper's native data in through
 * NativeFunctions. Scalar counters, an int-backed ScanType, one-byte flags and a read-only string
 * follow from 240 to 320, each accessed in place. Equals compares the base record, then the nested
 * wrappers, then every scalar and the string, stopping at the first difference.
 */
#nullable enable
#pragma warning disable CS1591
using System;
using System.Runtime.InteropServices;
using System.Windows;
using NorveVia.Platform.NativeInterop.Core;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id=2518679990)]
    public class
    OdsScanTaskFinishedReport
    : ReportRecord
    , IUnknownStruct
    {
        /// <summary>
        /// Typed pointer to the whole struct; the getters below use raw offsets rather than its
        /// members.
        /// </summary>
        internal unsafe product.subsystem.reporting.OdsScanTaskFinishedReport* v()
        {
            return (product.subsystem.reporting.OdsScanTaskFinishedReport*)m_holder.GetValue();
        }
        public unsafe User
        User
        {
            get
            {
                // __v__ is only used for its address; adding 88 locates the nested User.
                var __v__ = (product.subsystem.reporting.OdsScanTaskFinishedReport*)m_holder.GetValue();
                // The returned User is built from this report's holder plus the address 88 bytes
                // in; a new wrapper object is made on every get, so two gets are never the same
                // reference.
                var rv = new User(m_holder, (void*)((System.IntPtr)__v__ + 88));
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    // Destination is the User embedded at 88 and source is the address held by
                    // value's own holder, so a null value throws before anything is written.
                    var __v__ = (product.subsystem.reporting.User*)((System.IntPtr)m_holder.GetValue() + 88);
                    var arg1 = (product.subsystem.reporting.User*)value.m_holder.GetValue();
                    // The User's first member is treated as a WideString and copied with
                    // AssignString through native code rather than as raw bytes; the int at offset
                    // 32 inside User is then copied directly.
                    NativeFunctions.AssignString((eka.types.WideString*)__v__, (eka.types.WideString*)arg1);
                    *(int*)((System.IntPtr)__v__ + 32) = *(int*)((System.IntPtr)arg1 + 32);
                }
                GC.KeepAlive(this);
                // value is kept reachable until its native memory has been read.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        public unsafe Application
        Application
        {
            get
            {
                var __v__ = (product.subsystem.reporting.OdsScanTaskFinishedReport*)m_holder.GetValue();
                // Application is wrapped the same way as User, at 128, which is 40 bytes after
                // User's start at 88.
                var rv = new Application(m_holder, (void*)((System.IntPtr)__v__ + 128));
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    var __v__ = (product.subsystem.reporting.Application*)((System.IntPtr)m_holder.GetValue() + 128);
                    var arg1 = (product.subsystem.reporting.Application*)value.m_holder.GetValue();
                    // Unlike the User setter, the whole Application is copied by one native call,
                    // AssignApplication.
                    NativeFunctions.AssignApplication(__v__, arg1);
                }
                // value stays reachable until AssignApplication has read its memory, and this
                // until after the write.
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        SessionId
        {
            get
            {
                // SessionId at 240 follows the Application, which spans 128 to 240, i.e. 112
                // bytes.
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 240);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 240) = value;
                }
                // Stored in place; any UInt32 is accepted.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe ScanType
        ScanType
        {
            get
            {
                // The int at 244 is cast to ScanType without validation, so a value that no enum
                // member names still comes back as that number.
                var rv = (ScanType)(*(int*)((System.IntPtr)m_holder.GetValue() + 244));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(int*)((System.IntPtr)m_holder.GetValue() + 244) = (int)value;
                }
                // Writes the enum's int value, so values outside the defined members are stored
                // unchanged as well.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        ThreatsDetected
        {
            get
            {
                // Eight consecutive UInt32 counters occupy 248 to 279 in 4-byte steps, through
                // CloudObjectsSkipped at 276; the setters keep no relation between them, so for
                // example ThreatsDisinfected may exceed ThreatsDetected.
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 248);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 248) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        ThreatsNotDisinfected
        {
            get
            {
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 252);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 252) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        ThreatsDisinfected
        {
            get
            {
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 256);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 256) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        ThreatsDeleted
        {
            get
            {
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 260);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 260) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        ThreatsQuarantined
        {
            get
            {
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 264);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 264) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        ThreatsProcessed
        {
            get
            {
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 268);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 268) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        FilesScanned
        {
            get
            {
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 272);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 272) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.UInt32
        CloudObjectsSkipped
        {
            get
            {
                // CloudObjectsSkipped at 276 ends the counter block; the one-byte flags start at
                // 280.
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 276);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 276) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.Boolean
        IsDetectOnly
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a native 2 still gives true.
                var rv = *(byte*)((System.IntPtr)m_holder.GetValue() + 280) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            // Writes a single byte through a bool pointer, matching the one-byte read; the U1
            // marshaling attributes describe the same one-byte boolean.
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                {
                    *(bool*)((System.IntPtr)m_holder.GetValue() + 280) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.Boolean
        HasSingleScannedObjectName
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                // HasSingleScannedObjectName has the same layout as IsDetectOnly, one byte later
                // at 281; it is stored independently of SingleScannedObjectName, which stays
                // readable whatever this flag holds.
                var rv = *(byte*)((System.IntPtr)m_holder.GetValue() + 281) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                {
                    *(bool*)((System.IntPtr)m_holder.GetValue() + 281) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe string
        SingleScannedObjectName
        {
            get
            {
                // The string sits at 284, three bytes after the flag at 281, so bytes 282 and 283
                // go unused by this class.
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 284)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe System.UInt32
        CustomScanObjectsCount
        {
            get
            {
                // CustomScanObjectsCount is at 316 = 284 + 32, right after the string.
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 316);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 316) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe System.Boolean
        IsCustomRemovableDriveScan
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                // Last field read, a one-byte flag at 320.
                var rv = *(byte*)((System.IntPtr)m_holder.GetValue() + 320) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                {
                    *(bool*)((System.IntPtr)m_holder.GetValue() + 320) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(object obj)
        {
            // Comparing against null or an object that is not OdsScanTaskFinishedReport returns
            // false before any native read.
            if (obj == null)
            {
                return false;
            }
            OdsScanTaskFinishedReport _other_ =
            obj as OdsScanTaskFinishedReport;
            if (_other_ == null)
            {
                return false;
            }
            // Nested wrappers are compared with their own Equals, each side building fresh User
            // and Application objects; scalars use ==, and booleans compare as already normalized
            // true or false.
            var rv =
            base.Equals(_other_) &&
            User.Equals(_other_.User) &&
            Application.Equals(_other_.Application) &&
            SessionId == _other_.SessionId &&
            ScanType == _other_.ScanType &&
            ThreatsDetected == _other_.ThreatsDetected &&
            ThreatsNotDisinfected == _other_.ThreatsNotDisinfected &&
            ThreatsDisinfected == _other_.ThreatsDisinfected &&
            ThreatsDeleted == _other_.ThreatsDeleted &&
            ThreatsQuarantined == _other_.ThreatsQuarantined &&
            ThreatsProcessed == _other_.ThreatsProcessed &&
            FilesScanned == _other_.FilesScanned &&
            CloudObjectsSkipped == _other_.CloudObjectsSkipped &&
            IsDetectOnly == _other_.IsDetectOnly &&
            HasSingleScannedObjectName == _other_.HasSingleScannedObjectName &&
            SingleScannedObjectName == _other_.SingleScannedObjectName &&
            CustomScanObjectsCount == _other_.CustomScanObjectsCount &&
            IsCustomRemovableDriveScan == _other_.IsCustomRemovableDriveScan;
            // Both wrappers stay reachable until every nested wrapper and getter above has
            // finished with the native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
