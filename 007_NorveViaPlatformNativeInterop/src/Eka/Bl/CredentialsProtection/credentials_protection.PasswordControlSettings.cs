/*
 * Wraps native password-control settings for credentials protection.
 * IsDuplicatePasswordControlEnabled is a one-byte flag at offset 0 of the native memory. Equals
 * compares three flags and the DuplicatePasswordCategorySettings list. Each list element is a
 * CategorySettings, compared with that type's field-by-field Equals, and System.Linq supplies
 * SequenceEqual.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection {
[NativeStructInfo(Id = 650403848u)]
public partial class PasswordControlSettings : EkaStruct, IUnknownStruct {

    internal PasswordControlSettings(IStructHolder holder) : base(holder, 650403848u) {
    }

    internal unsafe PasswordControlSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 650403848u) {
    }

    protected unsafe PasswordControlSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected PasswordControlSettings(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe bl.credentials_protection.PasswordControlSettings* ToNativePointer() {
        return (bl.credentials_protection.PasswordControlSettings*)GetNativeValue();
    }
    /// <summary>
    /// Any nonzero byte reads as true, so a native value of 2 reads as true. The setter stores a C#
    /// bool, so writing false and reading back gives false.
    /// </summary>
    public unsafe bool IsDuplicatePasswordControlEnabled {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            bool l = *(byte*)GetNativeValue() != 0;
            GC.KeepAlive(this);
            return l;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set {
            *(bool*)GetNativeValue() = value;
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        PasswordControlSettings l = obj as PasswordControlSettings;
        if (l == null) {
            return false;
        }
        bool r;
        System.Collections.Generic.IList<CategorySettings> t;

        // SequenceEqual needs both lists to have equal counts and the same order, so the same
        // settings in a different order compare unequal. A null list on either side would make it
        // throw ArgumentNullException. The list is read only after the three flags match.
        if ((IsDuplicatePasswordControlEnabled == l.IsDuplicatePasswordControlEnabled && ShouldAskUserToEnableDuplicatePasswordControl == l.ShouldAskUserToEnableDuplicatePasswordControl && StorePasswordsReuseInfo == l.StorePasswordsReuseInfo && DuplicatePasswordCategorySettings.SequenceEqual(t = l.DuplicatePasswordCategorySettings))) {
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
