// Stand-in constructor (kes): a new native record of this type, which the Kes settings pages build
// before they fill it (the trusted principals page).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class SimPrincipal
    {
        public SimPrincipal() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1589621557u))
        {
        }
    }
}
