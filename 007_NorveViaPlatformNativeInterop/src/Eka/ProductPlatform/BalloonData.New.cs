using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    /// <summary>
    /// What the balloon dispatcher needs to queue a balloon: a new record and its payload.
    /// </summary>
    public partial class BalloonData
    {
        /// <summary>
        /// A new native record (id 0xDA889ACA), filled by the dispatcher before it is queued.
        /// </summary>
        public BalloonData()
            : this(NativePragueStruct.Create(0xDA889ACA))
        {
        }

        /// <summary>
        /// Stores the payload in the record's any-struct field (offset 20, which TryGetDataCopy reads).
        /// </summary>
        public unsafe void SetData(EkaStruct value)
        {
            Module1.SetAnyStruct((eka.ck*)((byte*)m_holder.GetValue() + 20), value);
            System.GC.KeepAlive(this);
        }
    }
}
