using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields that MacSpoofingReport's Equals reads and its file does not hold. The native layout
    // gives no offsets: inferred, after the IdsReportBase fields (which end at 235): the attack type
    // (4 bytes, at 236), then the address records as a native vector.
    public partial class MacSpoofingReport
    {
        internal MacSpoofingReport(IStructHolder holder) : base(holder) { }

        public MacSpoofingAttackType AttackType => (MacSpoofingAttackType)ReportFields.U32(this, 236);
        public unsafe IList<AddressInfo> AddressInfos => new ReferenceCollectionProxy<AddressInfo, product.subsystem.reporting.AddressInfo>(new StructHolderFieldReference(m_holder, ReportFields.At(this, 240)));
    }
}
