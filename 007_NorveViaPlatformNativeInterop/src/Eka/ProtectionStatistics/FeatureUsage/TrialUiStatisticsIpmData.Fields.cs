namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    // The trial record's own field, which its Equals and the sell screen's event factory use. The
    // layout is inferred from the callers: the guid follows the inherited ContentID (96 to 112),
    // in the same 16-byte form.
    public partial class TrialUiStatisticsIpmData
    {
        public unsafe System.Guid TryTrialContentID
        {
            get
            {
                System.Guid nativeValue = Module1.gib((eka.guid_t *) (((byte *) m_holder.GetValue()) + 112)); System.GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteManagedGuid(value, (NativeLayouts.guid_t *) (((byte *) m_holder.GetValue()) + 112)); System.GC.KeepAlive(this);
            }
        }
    }
}
