/*
 * Wraps a native license-info struct and adds value equality. Two instances are equal when
 * LicenseMode, LicenseType, InstallationId and VpnInstallationId all match.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade {
[NativeStructInfo(Id = 675502091u)]
public partial class KsdeLicenseInfo : EkaStruct, IUnknownStruct {

    internal KsdeLicenseInfo(IStructHolder holder) : base(holder, 675502091u) {
    }

    internal unsafe KsdeLicenseInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 675502091u) {
    }

    protected unsafe KsdeLicenseInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected KsdeLicenseInfo(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe ksde.interproduct_facade.KsdeLicenseInfo* ToNativePointer() {
        return (ksde.interproduct_facade.KsdeLicenseInfo*)GetNativeValue();
    }

    /// <summary>
    /// Returns false for null or for any object that is not a KsdeLicenseInfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        KsdeLicenseInfo l = obj as KsdeLicenseInfo;
        if (l == null) {
            return false;
        }
        bool r;
        String t;
        String @as;

        // The assignments inside the condition run only if the earlier tests pass, because &&
        // short-circuits: with a different LicenseMode, neither string is read from l. Strings
        // compare by value, and two null strings compare equal.
        if ((LicenseMode == l.LicenseMode && LicenseType == l.LicenseType && InstallationId == (@as = l.InstallationId) && VpnInstallationId == (t = l.VpnInstallationId))) {
            r = true;
        }
        else {
            r = false;
        }
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return r;
    }
}
}
