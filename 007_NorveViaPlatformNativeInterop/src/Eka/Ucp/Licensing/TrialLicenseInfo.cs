/*
 * Wraps native trial license information whose first member is a text buffer, exposed as the
 * read-only Tier string. Two instances are compared by Tier, LicenseObjectTierId and IsAvailable.
 */
using System;
using global::System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3708509310u)]
public unsafe partial class TrialLicenseInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    internal TrialLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3708509310u) { }
    internal unsafe TrialLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3708509310u) { }
    protected unsafe TrialLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected TrialLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	internal global::ucp.licensing.TrialLicenseInfo* GetNativePointer() => (global::ucp.licensing.TrialLicenseInfo*)GetNativeValue();
    public string Tier
    {
        get
        {
            // Tier is read with ReadNativeText from a NativeTextBuffer, a different reader and
            // buffer type from the one the mock configuration uses. The base address is passed, so
            // the buffer sits at offset zero, and each get returns a new managed string.
            var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
            GC.KeepAlive(this);
            return value;
        }
    }
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    if( obj == null )
	        return false;
		var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicenseInfo;
		if( other == null )
			return false;
			
	    // Tier uses string ==, which is an ordinal comparison, so tiers that differ only in letter
	    // case are unequal. The cheaper LicenseObjectTierId and IsAvailable checks run only after
	    // the tiers match.
	    var result = Tier == ( other.Tier ) && LicenseObjectTierId == ( other.LicenseObjectTierId ) && IsAvailable == ( other.IsAvailable );
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return result;
	}
}
}
