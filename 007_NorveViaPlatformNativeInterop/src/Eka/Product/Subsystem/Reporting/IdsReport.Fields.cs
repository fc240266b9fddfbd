using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The fields that IdsReport's Equals reads and its file does not hold. The native layout gives no
    // offsets: inferred, after the IdsReportBase fields (which end at 235), in the order Equals names
    // them: the attack type (4 bytes, at 236), the attacked address (24 bytes, as AttackerIp and
    // AttackerMac sit in IdsReportBase), the list of all attacked addresses (a 16-byte native vector),
    // then a 32-byte native text.
    public partial class IdsReport
    {
        internal IdsReport(IStructHolder holder) : base(holder) { }

        public IdsAttackType AttackType => (IdsAttackType)ReportFields.U32(this, 236);
        public unsafe IpAddress AttackedIp => new IpAddress(m_holder, ReportFields.At(this, 240));
        public unsafe IList<IpAddress> AllAttackedIps => new ReferenceCollectionProxy<IpAddress, product.subsystem.reporting.IpAddress>(new StructHolderFieldReference(m_holder, ReportFields.At(this, 264)));
        public String AllAttackedIpsDescription => ReportFields.Text(this, 280);
    }
}
