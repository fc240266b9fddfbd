/*
 * Describes an object awaiting an action choice as a native structure layout. AskObjectAction
 * extends InfectedObjectInfo with action-selection fields, and each property is tied by its
 * PragueField key to an offset named under OffsetOf.AskObjectAction. The declared Size of 1008 is
 * 40 more than the 968 declared on InfectedObjectInfo, and AskObjectPassword extends this class in
 * turn.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [PragueExport]
    [NativeStructInfo(Id = 985_088, Size = 1008)]
    public partial class AskObjectAction: InfectedObjectInfo
    {
        [PragueField("OffsetOf.AskObjectAction.DefaultAction")]
        public virtual partial uint DefaultAction
        {
            get;
            set;
        }

        [PragueField("OffsetOf.AskObjectAction.ExcludeAction")]
        public virtual partial uint ExcludeAction
        {
            get;
            set;
        }

        [PragueField("OffsetOf.AskObjectAction.ActionsMask")]
        public virtual partial uint ActionsMask
        {
            get;
            set;
        }

        [PragueField("OffsetOf.AskObjectAction.ActionsAll")]
        public virtual partial uint ActionsAll
        {
            get;
            set;
        }

        [PragueField("OffsetOf.AskObjectAction.ResultAction")]
        public virtual partial uint ResultAction
        {
            get;
            set;
        }

        [PragueField("OffsetOf.AskObjectAction.ApplyToAll")]
        public virtual partial uint ApplyToAll
        {
            get;
            set;
        }

        /// <summary>
        /// The key says reserved6 while the property is named AskObjectAction6, and the key string
        /// is what the attribute records.
        /// </summary>
        [PragueField("OffsetOf.AskObjectAction.reserved6")]
        public virtual partial uint AskObjectAction6
        {
            get;
            set;
        }

        [PragueField("OffsetOf.AskObjectAction.resevedbool7")]
        public virtual partial bool AskObjectAction7
        {
            // With U1 the bool travels as one byte instead of the default four-byte BOOL. The
            // getter return and the setter parameter both carry it, so reads and writes use the
            // same width.
            [return:
            System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            get;
            [param:
            System.Runtime.InteropServices.MarshalAs(
            System.Runtime.InteropServices.UnmanagedType.U1)
            ]
            set;
        }

        [PragueField("OffsetOf.AskObjectAction.reserved8")]
        public virtual partial uint AskObjectAction8
        {
            get;
            set;
        }

        [PragueField("OffsetOf.AskObjectAction.reserved9")]
        public virtual partial ulong AskObjectAction9
        {
            get;
            set;
        }
    }
}
