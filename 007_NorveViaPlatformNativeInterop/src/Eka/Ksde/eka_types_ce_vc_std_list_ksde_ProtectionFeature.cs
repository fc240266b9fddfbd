// The list over the native ProtectionFeature list that ConnectionInfo.Features hands out (KsdeGenerated.cs names
// it and no file declares it), as the other generated lists are made: items, count and changes go through
// VectorWrapperBase, whose native vector calls are the host stand-in.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    internal sealed class eka_types_ce_vc_std_list_ksde_ProtectionFeature : VectorWrapperBase<ProtectionFeature>
    {
        public eka_types_ce_vc_std_list_ksde_ProtectionFeature(IStructHolder holder) : base(holder) { }

        public override void Add(ProtectionFeature item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ProtectionFeature item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
