// The notification payload records that NotificationsHelpers maps notification ids to and that the
// notification-centre view models read; no file held them. Ids are the CRC-32 of the dotted native
// name (as for the records beside them); the native layouts are not here, so the offsets are
// inferred from the callers: fields in the order the callers read them, a text 32 bytes, numbers
// 4, times 8 (Unix seconds).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// The protection component that a task or component notification is about.
    /// </summary>
    [NativeStructInfo(Id = 2592479077u)]
    public partial class ProtectionData : EkaStruct, IUnknownStruct
    {
        internal ProtectionData(IStructHolder holder) : base(holder, 2592479077u) { }
        internal unsafe ProtectionData(IStructHolder owner, void* pointer) : base(owner, pointer, 2592479077u) { }
        protected unsafe ProtectionData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected ProtectionData(IStructHolder holder, uint id) : base(holder, id) { }

        public ProtectionComponentId ComponentId => (ProtectionComponentId)F.U32(this, 0);
    }

    /// <summary>
    /// One compromised account (an e-mail, phone number or bank card) and how many leaks name it.
    /// </summary>
    [NativeStructInfo(Id = 1187972890u)]
    public partial class CompromisedAccountData : EkaStruct, IUnknownStruct
    {
        internal CompromisedAccountData(IStructHolder holder) : base(holder, 1187972890u) { }
        internal unsafe CompromisedAccountData(IStructHolder owner, void* pointer) : base(owner, pointer, 1187972890u) { }
        protected unsafe CompromisedAccountData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected CompromisedAccountData(IStructHolder holder, uint id) : base(holder, id) { }

        public string AccountName => F.Text(this, 0);

        public uint LeaksCount => F.U32(this, 32);
    }

    /// <summary>
    /// Several compromised accounts of one kind: how many leaks and how many accounts.
    /// </summary>
    [NativeStructInfo(Id = 223920379u)]
    public partial class MultipleCompromisedAccountsData : EkaStruct, IUnknownStruct
    {
        internal MultipleCompromisedAccountsData(IStructHolder holder) : base(holder, 223920379u) { }
        internal unsafe MultipleCompromisedAccountsData(IStructHolder owner, void* pointer) : base(owner, pointer, 223920379u) { }
        protected unsafe MultipleCompromisedAccountsData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected MultipleCompromisedAccountsData(IStructHolder holder, uint id) : base(holder, id) { }

        public uint LeaksCount => F.U32(this, 0);

        public uint AccountsCount => F.U32(this, 4);
    }

    /// <summary>
    /// Why the hypervisor cannot be used.
    /// </summary>
    [NativeStructInfo(Id = 2608194380u)]
    public partial class HypervisorData : EkaStruct, IUnknownStruct
    {
        internal HypervisorData(IStructHolder holder) : base(holder, 2608194380u) { }
        internal unsafe HypervisorData(IStructHolder owner, void* pointer) : base(owner, pointer, 2608194380u) { }
        protected unsafe HypervisorData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected HypervisorData(IStructHolder holder, uint id) : base(holder, id) { }

        public HypervisorUnavailabilityReason Reason => (HypervisorUnavailabilityReason)F.U32(this, 0);
    }

    /// <summary>
    /// The hard drive whose health has decreased.
    /// </summary>
    [NativeStructInfo(Id = 4186507610u)]
    public partial class HardDriveHealthData : EkaStruct, IUnknownStruct
    {
        internal HardDriveHealthData(IStructHolder holder) : base(holder, 4186507610u) { }
        internal unsafe HardDriveHealthData(IStructHolder owner, void* pointer) : base(owner, pointer, 4186507610u) { }
        protected unsafe HardDriveHealthData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected HardDriveHealthData(IStructHolder holder, uint id) : base(holder, id) { }

        public string HardDriveName => F.Text(this, 0);
    }

    /// <summary>
    /// The browser SSL problem that a notification is about (the nested problem record).
    /// </summary>
    [NativeStructInfo(Id = 2717996740u)]
    public partial class BrowserSslProblemData : EkaStruct, IUnknownStruct
    {
        internal BrowserSslProblemData(IStructHolder holder) : base(holder, 2717996740u) { }
        internal unsafe BrowserSslProblemData(IStructHolder owner, void* pointer) : base(owner, pointer, 2717996740u) { }
        protected unsafe BrowserSslProblemData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected BrowserSslProblemData(IStructHolder holder, uint id) : base(holder, id) { }

        public unsafe BrowserSslProblemInfo Problem
        {
            get
            {
                var value = new BrowserSslProblemInfo(m_holder, F.At(this, 0));
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    /// <summary>
    /// When the account password was last set (for the expired-password notification).
    /// </summary>
    [NativeStructInfo(Id = 3517583593u)]
    public partial class AccountPasswordProblemData : EkaStruct, IUnknownStruct
    {
        internal AccountPasswordProblemData(IStructHolder holder) : base(holder, 3517583593u) { }
        internal unsafe AccountPasswordProblemData(IStructHolder owner, void* pointer) : base(owner, pointer, 3517583593u) { }
        protected unsafe AccountPasswordProblemData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected AccountPasswordProblemData(IStructHolder holder, uint id) : base(holder, id) { }

        public DateTime LastPasswordSetDate => F.Time(this, 0);
    }
}
