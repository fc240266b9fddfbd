// The members of AgreementWithVersion and AcceptanceFactInfo that their Equals (agreements.cs) and Kart's
// AgreementsManagerProxy read, declared "in another part of this partial class". The layout is inferred as in
// Agreement.Fields.cs: the id text at 0, the version text at 32, and for AcceptanceFactInfo the native date
// (seconds since 1970) at 64 and the AcceptanceState at 72, where AcceptanceFact keeps its acceptance byte.
// The real offsets are not known.
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
    using System;
    using NativeLayouts.types;

    public partial class AgreementWithVersion
    {
        public unsafe string Version
        {
            get
            {
                var text = new string(Module1.ReadNativeText((NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return text;
            }
        }
    }

    public partial class AcceptanceFactInfo
    {
        public unsafe string Version
        {
            get
            {
                var text = new string(Module1.ReadNativeText((NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return text;
            }
        }

        public unsafe DateTime FactModiticationDate
        {
            get
            {
                var date = Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 64));
                GC.KeepAlive(this);
                return date;
            }
        }

        public unsafe AcceptanceState State
        {
            get
            {
                var state = *(AcceptanceState*)((byte*)GetNativeValue() + 72);
                GC.KeepAlive(this);
                return state;
            }
        }
    }
}
