/*
 * Wraps a 32-byte record whose one member is a list of AKUnsupportedField items; the property has
 * no setter, so callers change entries through the returned IExtendedList.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs {
[NativeStructInfo(Id = 0x00161900, Size = 32)]
public class AKUnsupportedFields : PragueStruct {
    internal AKUnsupportedFields(IStructHolder holder) : base(holder) { }
    protected AKUnsupportedFields(uint id) : base(id) { }
    public AKUnsupportedFields() : base(0x00161900) {}
    public virtual IExtendedList<AKUnsupportedField> AKUnsupportedFields0 {
        get { var res = Module1.vls(Holder, 16, 12, 0); GC.KeepAlive(this); return res; }
    }
}
}
