/*
 * Describes one scan target and how it is walked, as a native structure built directly on
 * PragueStruct with a declared Size of 80. It holds the target strings ScanObjects and
 * DisplayScanObjects, the uint codes ObjectType and EnumerationProvider, and a FileQueueSize. The
 * rest are switches such as Recursive, FollowSymlinks, ResolveShortcuts and RandomizeObjectQueue.
 * Every bool property marshals as a single byte through MarshalAs U1 on both its getter return and
 * its setter parameter, so a read and a write use the same one-byte form rather than the default
 * four-byte BOOL.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [PragueExport]
    [NativeStructInfo(Id = 987_392, Size = 80)]
    public partial class ScanObject: PragueStruct
    {
        [PragueField("OffsetOf.ScanObject.Enabled")]
        public virtual partial bool Enabled
        {
            // The global:: prefix is needed in these arguments because inside this class the
            // simple name System in an expression binds to the bool property System declared
            // below, and System.Runtime would then not resolve. The attribute name itself is
            // looked up only among types and namespaces, so it can stay unqualified.
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        [PragueField("OffsetOf.ScanObject.Recursive")]
        public virtual partial bool Recursive
        {
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        /// <summary>
        /// This property named System is what forces the global:: qualifier in every UnmanagedType
        /// argument of this class.
        /// </summary>
        [PragueField("OffsetOf.ScanObject.System")]
        public virtual partial bool System
        {
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        [PragueField("OffsetOf.ScanObject.ObjectType")]
        public virtual partial uint ObjectType
        {
            get;
            set;
        }

        /// <summary>
        /// ScanObjects holds the target as a string, and DisplayScanObjects below is a separate
        /// string field under its own key.
        /// </summary>
        [PragueField("OffsetOf.ScanObject.ScanObjects")]
        public virtual partial string ScanObjects
        {
            get;
            set;
        }

        [PragueField("OffsetOf.ScanObject.DisplayScanObjects")]
        public virtual partial string DisplayScanObjects
        {
            get;
            set;
        }

        [PragueField("OffsetOf.ScanObject.FollowSymlinks")]
        public virtual partial bool FollowSymlinks
        {
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        [PragueField("OffsetOf.ScanObject.NoEnvExpand")]
        public virtual partial bool NoEnvExpand
        {
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        /// <summary>
        /// Like ObjectType, this is typed as a plain uint rather than an enum, so the property type
        /// itself does not limit which codes are stored.
        /// </summary>
        [PragueField("OffsetOf.ScanObject.EnumerationProvider")]
        public virtual partial uint EnumerationProvider
        {
            get;
            set;
        }

        [PragueField("OffsetOf.ScanObject.RandomizeObjectQueue")]
        public virtual partial bool RandomizeObjectQueue
        {
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        /// <summary>
        /// As a uint, the queue size spans 0 to 4,294,967,295 at the type level.
        /// </summary>
        [PragueField("OffsetOf.ScanObject.FileQueueSize")]
        public virtual partial uint FileQueueSize
        {
            get;
            set;
        }

        [PragueField("OffsetOf.ScanObject.ResolveShortcuts")]
        public virtual partial bool ResolveShortcuts
        {
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        [PragueField("OffsetOf.ScanObject.ScanVirtualFiles")]
        public virtual partial bool ScanVirtualFiles
        {
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        /// <summary>
        /// This is the last of the switches and, like the others, a one-byte bool. The U1
        /// attributes on its two accessors must stay paired so that both sides agree on the width.
        /// </summary>
        [PragueField("OffsetOf.ScanObject.SsbBulkScenario")]
        public virtual partial bool SsbBulkScenario
        {
            [return:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }
    }
}
