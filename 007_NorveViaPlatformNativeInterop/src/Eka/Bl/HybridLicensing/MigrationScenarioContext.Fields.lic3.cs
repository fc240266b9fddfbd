// The field that MigrationScenarioContext.cs compares in Equals and does not declare. The layout is inferred:
// LicenseToInstall, the Bl check record, starts the record (as the file reads it) and takes 1784 bytes (its
// last field, ProductTierId, is at 1780 in CheckInfo.ib.cs); the activation context follows it. The callers
// read its Scenario, so it is the hybrid licensing ActivationContext, a view on this record's memory. The
// shown agreements follow the context (three 4-byte fields, padded to 16) as a native vector, listed as the
// licensing facade lists its vectors.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
    public partial class MigrationScenarioContext
    {
        public unsafe ActivationContext ActivationScenarioContext
        {
            get
            {
                var value = new ActivationContext(m_holder, F.At(this, 1784));
                System.GC.KeepAlive(this);
                return value;
            }
            // Copies the contents of value into this record's activation context.
            set
            {
                Module1.AssignPragueStruct(NativeStructInfoAttribute.Get(typeof(ActivationContext)).Id, F.At(this, 1784), value.NativeValue);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
            }
        }

        public unsafe IList<MigrationAgreement> ShowedAgreements
        {
            get
            {
                IList<MigrationAgreement> value = new MigrationAgreementList(new StructHolderFieldReference(m_holder, F.At(this, 1800)));
                System.GC.KeepAlive(this);
                return value;
            }
        }
    }

    internal sealed class MigrationAgreementList : VectorWrapperBase<MigrationAgreement>
    {
        public MigrationAgreementList(IStructHolder holder) : base(holder) { }

        public override void Add(MigrationAgreement item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, MigrationAgreement item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
