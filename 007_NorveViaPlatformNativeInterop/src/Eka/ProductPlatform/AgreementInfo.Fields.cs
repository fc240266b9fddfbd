// The members of ProductPlatform.AgreementInfo that its Equals (AgreementInfo.cs) and its callers (055's
// AgreementsManagerProxy, the VPN statement pages: AcceptanceFact, Path) read, declared "in another part of
// this partial class". The layout is inferred: the Agreement first (AgreementInfo.cs), then the acceptance
// fact and the path text after it (Agreement 96 bytes, AcceptanceFact 80, as Agreement.Fields.cs lays them
// out). The real offsets are not known.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System;
    using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
    using NativeLayouts.types;

    public partial class AgreementInfo
    {
        public unsafe AcceptanceFact AcceptanceFact
        {
            get
            {
                // A view that shares this holder, as Agreement is.
                return new AcceptanceFact(m_holder, (byte*)GetNativeValue() + 96);
            }
        }

        public unsafe string Path
        {
            get
            {
                var text = new string(NativeModule.ReadNativeText((NativeTextBuffer*)((byte*)GetNativeValue() + 176)));
                GC.KeepAlive(this);
                return text;
            }
        }
    }
}
