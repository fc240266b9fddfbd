using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    // The native vectors of the patch management records (Eka/Watchdog/PatchManagement), by the names their
    // list properties give them, as the other struct vectors of this assembly.
    internal partial class PatchAvailablePatchInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.AvailablePatchInfo>
    {
        public PatchAvailablePatchInfoList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.AvailablePatchInfo item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.AvailablePatchInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class PatchApprovedPatchInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchInfo>
    {
        public PatchApprovedPatchInfoList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchInfo item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    internal partial class PatchApprovedAgreementInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedAgreementInfo>
    {
        public PatchApprovedAgreementInfoList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedAgreementInfo item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedAgreementInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    // The native vector of guids that KsnAgreementInfo.Guids (Generated.Eka.CPP.WatchDog.Fields.cs) reads.
    internal partial class PatchGuidList : VectorWrapperBase<Guid>
    {
        public PatchGuidList(IStructHolder holder) : base(holder)
        {
        }
        public override void Add(Guid item)
        {
            InsertImpl(Count, item);
        }
        public override void Insert(int index, Guid item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
