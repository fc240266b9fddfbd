// Stand-in constructor and type enum (kes): a new device-control principal record, which the Kes
// device-control pages build (the Everyone principal, principals picked from the directory).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class Principal
    {
        public Principal() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1428521044u))
        {
        }
    }

    /// <summary>
    /// The kind of account a device-control principal names. The code gives no native values: the
    /// members take the next free ones, Unknown first (a principal made from a bare SID keeps the
    /// default).
    /// </summary>
    public enum PrincipalType : uint
    {
        Unknown,
        User,
        Group,
        WellKnown
    }
}
