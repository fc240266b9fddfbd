/*
 * Wraps a native credentials-protection category-settings struct. CategoryId maps to the 32-bit
 * value at the start of the native memory. Equals treats two instances as equal when CategoryId,
 * Protect and WebServiceCategoryId all match. This type is the element compared when
 * PasswordControlSettings checks its category list.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection {
[NativeStructInfo(Id = 3325983567u)]
public partial class CategorySettings : EkaStruct, IUnknownStruct {

    /// <summary>
    /// The internal constructors pass this type's own struct id, and the protected ones let a
    /// derived type supply another.
    /// </summary>
    internal CategorySettings(IStructHolder holder) : base(holder, 3325983567u) {
    }

    internal unsafe CategorySettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3325983567u) {
    }

    protected unsafe CategorySettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected CategorySettings(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe bl.credentials_protection.CategorySettings* ToNativePointer() {
        return (bl.credentials_protection.CategorySettings*)GetNativeValue();
    }
    /// <summary>
    /// Reads the signed int at offset 0 and reinterprets it as unsigned, and the setter writes the
    /// same bits back.
    /// </summary>
    public unsafe UInt32 CategoryId {
        get {
            Int32 l = *(int*)GetNativeValue();
            GC.KeepAlive(this);
            return (UInt32)(l);
        }

        set {
            *(int*)GetNativeValue() = (int)(value);
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        CategorySettings l = obj as CategorySettings;
        if (l == null) {
            return false;
        }
        bool r;

        if ((CategoryId == l.CategoryId && Protect == l.Protect && WebServiceCategoryId == l.WebServiceCategoryId)) {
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
