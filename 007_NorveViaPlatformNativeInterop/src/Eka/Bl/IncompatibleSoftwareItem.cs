/*
 * Wraps a native incompatible-software entry. SoftwareName is read-only and is rebuilt from the
 * native character buffer at offset 0 on every get. Equals matches two entries on SoftwareName and
 * SoftwareType.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl {
[NativeStructInfo(Id = 3344342834u)]
public partial class IncompatibleSoftwareItem : EkaStruct, IUnknownStruct {

    internal IncompatibleSoftwareItem(IStructHolder holder) : base(holder, 3344342834u) {
    }

    internal unsafe IncompatibleSoftwareItem(IStructHolder owner, void* pointer) : base(owner, pointer, 3344342834u) {
    }

    protected unsafe IncompatibleSoftwareItem(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected IncompatibleSoftwareItem(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe bl.IncompatibleSoftwareItem* ToNativePointer() {
        return (bl.IncompatibleSoftwareItem*)GetNativeValue();
    }
    /// <summary>
    /// Each get allocates a new string from what Module1.ReadNativeChars returns for that buffer,
    /// so a caller that reads the name often can keep the result.
    /// </summary>
    public unsafe string SoftwareName {
        get {
            string l = new String(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
            GC.KeepAlive(this);
            return l;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        IncompatibleSoftwareItem l = obj as IncompatibleSoftwareItem;
        if (l == null) {
            return false;
        }
        bool r;
        // The other entry's name is read first and kept in t. String == then compares the two
        // values ordinally, not by reference.
        String t = l.SoftwareName;

        if ((SoftwareName == t && SoftwareType == l.SoftwareType)) {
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
