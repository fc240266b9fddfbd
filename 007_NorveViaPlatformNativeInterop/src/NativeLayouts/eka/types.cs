// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace eka.types
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AccountName
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationChanges
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CleanupFunctor
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Collection
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ConstStructValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DeviceInfoVector
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EventNotificationsVector
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallRuleChanges
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct HeldValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NarrowString
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeString
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeStructA
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeStructB
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeText
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Record113
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegionVector
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ResourceChanges
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RuleChanges
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StringValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StructValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ThreatChanges
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ToastTag
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrustedAppVector
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct U16String
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WString
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WideString
    {
        internal delegate* unmanaged[Stdcall]<char*> c_str;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct abt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aoz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aql
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aqm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct arh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct arv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct asm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ass
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct asx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ath
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ats
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct att
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct atu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct avv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awe
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct basic_string_char
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct basic_string_char16
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct basic_string_wchar
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bkm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bkn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bko
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bkp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct blt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bmd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct boa
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct boj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bom
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cApplication
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cIP
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cResource
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct captcha_id_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ce
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct cy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct da
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct datetime_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct df
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct djd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ds
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct dz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct eb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ed
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct eh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ei
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ej
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ev
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ey
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct fb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct fk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct fr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct gd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct gf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct gq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct gz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ih
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ij
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct il
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct iq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct lq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct native_string
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct px
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct qd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ra
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct sn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct so
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct string16_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct string_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct text_field
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct tp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct uri_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct variant_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vector_t
    {
    }
}
