/*
 * Wraps a native balloon struct for managed code. An instance can be created from a holder or over
 * an existing native pointer, and ToNativePointer gives internal callers a typed view of that
 * memory. The class exposes no fields here, and its Equals compares none.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons {
[NativeStructInfo(Id = 2991221397u)]
public class KsdeInstallerDownloadFailedBalloon : EkaStruct, IUnknownStruct {

    internal KsdeInstallerDownloadFailedBalloon(IStructHolder holder) : base(holder, 2991221397u) {
    }

    internal unsafe KsdeInstallerDownloadFailedBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 2991221397u) {
    }

    protected unsafe KsdeInstallerDownloadFailedBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
    }

    protected KsdeInstallerDownloadFailedBalloon(IStructHolder holder, uint id) : base(holder, id) {
    }
    internal unsafe bl.balloons.KsdeInstallerDownloadFailedBalloon* ToNativePointer() {
        return (bl.balloons.KsdeInstallerDownloadFailedBalloon*)GetNativeValue();
    }

    /// <summary>
    /// Any instance of this type or of a derived type equals any other, because the is test accepts
    /// subtypes and no member is read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }
        if (!(obj is KsdeInstallerDownloadFailedBalloon)) {
            return false;
        }
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
        return true;
    }
}
}
