namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System;

    public partial class AgreementIdAcceptance
    {
        /// <summary>
        /// Inferred layout (the native struct here is empty): as in Bl.AgreementIdAcceptance, the
        /// 32-byte Type text at 0, then the accepted flag at 32; any nonzero byte is true.
        /// </summary>
        public unsafe bool IsAccepted
        {
            get
            {
                bool result = *((byte*)GetNativeValue() + 32) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
