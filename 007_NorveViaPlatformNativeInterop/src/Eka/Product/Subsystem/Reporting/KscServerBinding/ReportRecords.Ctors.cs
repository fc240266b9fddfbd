using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KscServerBinding
{
    // The constructors of the wrappers over native report records that derive from ReportRecord
    // and declare none, in the form of the other generated wrappers: a wrapper over a record that
    // the holder owns, one over a record inside another, and the two that a derived record's
    // wrapper calls with its own struct id.
    public partial class ProductBindedToKscServerReport
    {
        internal ProductBindedToKscServerReport(IStructHolder holder) : base(holder, 2400895733) { }
        internal unsafe ProductBindedToKscServerReport(IStructHolder owner, void* pointer) : base(owner, pointer, 2400895733) { }
        protected unsafe ProductBindedToKscServerReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ProductBindedToKscServerReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ProductHasBeenBlockedReport
    {
        internal ProductHasBeenBlockedReport(IStructHolder holder) : base(holder, 656458479) { }
        internal unsafe ProductHasBeenBlockedReport(IStructHolder owner, void* pointer) : base(owner, pointer, 656458479) { }
        protected unsafe ProductHasBeenBlockedReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ProductHasBeenBlockedReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ProductRebindedToKscServerReport
    {
        internal ProductRebindedToKscServerReport(IStructHolder holder) : base(holder, 1190078999) { }
        internal unsafe ProductRebindedToKscServerReport(IStructHolder owner, void* pointer) : base(owner, pointer, 1190078999) { }
        protected unsafe ProductRebindedToKscServerReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ProductRebindedToKscServerReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }
}
