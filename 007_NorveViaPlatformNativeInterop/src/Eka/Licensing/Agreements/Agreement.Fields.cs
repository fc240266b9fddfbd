// The members of Agreement and AcceptanceFact that their Equals (Agreement.cs, AcceptanceFact.cs) and their
// callers (the AgreementsManagerProxy classes of 013, 051, 055: Tag, Version, Accepted, FactModiticationDate)
// read (and Kart's proxy sets on a new fact), declared "in another part of this partial class". The layout is inferred: each record starts with its
// id text, as those files say; a native text takes 32 bytes (as the Ksde LocationInfo/ConnectionSettings
// offsets give), so Agreement holds Id 0, Version 32, Tag 64, and AcceptanceFact AgreementId 0, Version 32,
// the native date (seconds since 1970) at 64 and the acceptance byte at 72. The real offsets are not known.
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
    using System;
    using NativeLayouts.types;

    public partial class Agreement
    {
        /// <summary>
        /// Версия лицензионного соглашения
        /// </summary>
        public unsafe string Version
        {
            get
            {
                var text = new string(NativeModule.ReadNativeText((NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return text;
            }
        }

        public unsafe string Tag
        {
            get
            {
                var text = new string(NativeModule.ReadNativeText((NativeTextBuffer*)((byte*)GetNativeValue() + 64)));
                GC.KeepAlive(this);
                return text;
            }
        }
    }

    public partial class AcceptanceFact
    {
        public unsafe string Version
        {
            get
            {
                var text = new string(NativeModule.ReadNativeText((NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return text;
            }
            set
            {
                Module1.WriteNativeText((NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe DateTime FactModiticationDate
        {
            get
            {
                var date = NativeModule.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 64));
                GC.KeepAlive(this);
                return date;
            }
            set
            {
                *(ulong*)((byte*)GetNativeValue() + 64) = Module1.ToUnixSeconds(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Accepted
        {
            get
            {
                bool accepted = *((byte*)GetNativeValue() + 72) != 0;
                GC.KeepAlive(this);
                return accepted;
            }
            set
            {
                *((byte*)GetNativeValue() + 72) = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }
    }
}
