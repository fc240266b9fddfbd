using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The constructors of the wrappers over native report records that derive from ReportRecord
    // and declare none, in the form of the other generated wrappers: a wrapper over a record that
    // the holder owns, one over a record inside another, and the two that a derived record's
    // wrapper calls with its own struct id.
    public partial class FirewallProfileReport
    {
        internal FirewallProfileReport(IStructHolder holder) : base(holder, 843115164u) { }
        internal unsafe FirewallProfileReport(IStructHolder owner, void* pointer) : base(owner, pointer, 843115164u) { }
        protected unsafe FirewallProfileReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected FirewallProfileReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }
}
