// New native records of the password-protection entries, which the password pages build (with an
// object initializer) before they add them to the access list: a principal, its allowed areas and a
// custom-login entry. Each takes the struct id its NativeStructInfo names.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    public partial class PrincipalAllowedAreas
    {
        public PrincipalAllowedAreas() : this(NativePragueStruct.Create(2690243921u))
        {
        }
    }

    public partial class AllowedAreas
    {
        public AllowedAreas() : this(NativePragueStruct.Create(0x433E_BCC5))
        {
        }
    }

    public partial class CustomProtectionSettings
    {
        public CustomProtectionSettings() : this(NativePragueStruct.Create(1288673330u))
        {
        }
    }
}
