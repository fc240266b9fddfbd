// List view over a native vector of RaVpn.Node records of the settings-compatibility policies: items, count and
// changes go through VectorWrapperBase. Written from its callers.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class VpnNodeCollection : VectorWrapperBase<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn.Node>
    {
        public VpnNodeCollection(IStructHolder holder) : base(holder) { }

        public override void Add(global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn.Node item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn.Node item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
