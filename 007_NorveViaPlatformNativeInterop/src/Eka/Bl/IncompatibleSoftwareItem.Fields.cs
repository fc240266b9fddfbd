using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // The field that Equals compares beside SoftwareName: 4 bytes at offset 32, after the 32-byte
    // native text of the name.
    public partial class IncompatibleSoftwareItem
    {
        public unsafe IncompatibleSoftwareType SoftwareType
        {
            get
            {
                IncompatibleSoftwareType result = (IncompatibleSoftwareType) (*(UInt32 *) ((byte *) GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
