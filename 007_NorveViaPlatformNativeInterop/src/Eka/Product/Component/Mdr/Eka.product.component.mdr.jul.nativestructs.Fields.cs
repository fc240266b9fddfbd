// The fields of the records in Eka.product.component.mdr.jul.nativestructs.cs that their Equals reads and their file does not hold.
// BlobInfo's offsets are those of its other copy (BlobInfo.cs, left out as a twin): the licence record lies at 8,
// the flag at 56.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
    public partial class BlobInfo
    {
        /// <summary>
        /// A new native blob record, which the Kes MDR provider hands the blob keeper to fill.
        /// </summary>
        public BlobInfo() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0x2eca5951u))
        {
        }

        public unsafe LicenseInfo LicenseInfo
        {
            get { var value = new LicenseInfo(m_holder, (byte*)GetNativeValue() + 8); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe bool IgnoreKpsn
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var value = *((byte*)((byte*)GetNativeValue() + 56)) != 0; global::System.GC.KeepAlive(this); return value; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { *((byte*)((byte*)GetNativeValue() + 56)) = value ? (byte)1 : (byte)0; global::System.GC.KeepAlive(this); }
        }
    }
}
