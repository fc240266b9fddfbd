/*
 * Defines managed wrappers for four native activation-notification structs, each tagged with a
 * NativeStructInfo id and built on EkaStruct. Three of them expose no fields, so their Equals only
 * checks the runtime type. The failure notification exposes an int Error that is read from and
 * written to the first four bytes of its native struct, and its Equals compares by that value.
 * Each native access is followed by GC.KeepAlive, which keeps the wrapper reachable until the read
 * or write through its raw pointer has finished.
 */
using System;
using global::System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
/// <summary>
/// The Id in this attribute is the same literal that each internal constructor passes to the base
/// class.
/// </summary>
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2312833064u)]
public unsafe class ReservedLicenseActivationSuccessNotification : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    /// <summary>
    /// The internal constructors always pass this type's own id. One builds from a holder alone,
    /// and the other wraps an existing native address under an owner. The protected overloads take
    /// the id as an argument, so a derived type can supply a different one.
    /// </summary>
    internal ReservedLicenseActivationSuccessNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2312833064u) { }
    internal unsafe ReservedLicenseActivationSuccessNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2312833064u) { }
    protected unsafe ReservedLicenseActivationSuccessNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected ReservedLicenseActivationSuccessNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	/// <summary>
	/// Casts the untyped native value to this type's native layout. The raw pointer does not keep
	/// this wrapper reachable, so code that uses it should keep the wrapper alive with
	/// GC.KeepAlive, as the property getters in this document do.
	/// </summary>
	internal global::bl.activation.ReservedLicenseActivationSuccessNotification* GetNativePointer() => (global::bl.activation.ReservedLicenseActivationSuccessNotification*)GetNativeValue();
	/// <summary>
	/// U1 only affects the return value when Equals is called through native marshaling; managed
	/// callers get an ordinary bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    // No fields are compared, so any two instances of this class are equal. A null obj fails
	    // the is test and returns false.
	    if( !( obj is global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedLicenseActivationSuccessNotification ) )
	        return false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return true;
	}
}

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 150903449u)]
public unsafe class ReservedLicenseNotActivatedNotification : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    internal ReservedLicenseNotActivatedNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 150903449u) { }
    internal unsafe ReservedLicenseNotActivatedNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 150903449u) { }
    protected unsafe ReservedLicenseNotActivatedNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected ReservedLicenseNotActivatedNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	/// <summary>
	/// Same layout cast and constructor scheme as the success notification, but with this type's
	/// own id.
	/// </summary>
	internal global::bl.activation.ReservedLicenseNotActivatedNotification* GetNativePointer() => (global::bl.activation.ReservedLicenseNotActivatedNotification*)GetNativeValue();
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    // As with the success notification, only the type is checked, and the is test also accepts
	    // subclasses of this type.
	    if( !( obj is global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedLicenseNotActivatedNotification ) )
	        return false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return true;
	}
}

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4031875803u)]
public unsafe class ReservedLicenseActivationFailureNotification : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    internal ReservedLicenseActivationFailureNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4031875803u) { }
    internal unsafe ReservedLicenseActivationFailureNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4031875803u) { }
    protected unsafe ReservedLicenseActivationFailureNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected ReservedLicenseActivationFailureNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	internal global::bl.activation.ReservedLicenseActivationFailureNotification* GetNativePointer() => (global::bl.activation.ReservedLicenseActivationFailureNotification*)GetNativeValue();
    /// <summary>
    /// Error is the first int of the native struct. Both accessors cast the struct's base address
    /// to int*, so they depend on the native layout placing this field at offset zero.
    /// </summary>
    public int Error
    {
        get
        {
            // The read happens before KeepAlive, so the wrapper cannot be collected between
            // fetching the address and dereferencing it.
            var value = *(int*)GetNativeValue();
            GC.KeepAlive(this);
            return value;
        }
        set
        {
            *(int*)GetNativeValue() = value;
            GC.KeepAlive(this);
        }
    }
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    // Null is tested explicitly here, then the pattern checks the type and binds other in one
	    // step. For example, Error 5 against Error 5 gives true, while 5 against 7 gives false.
	    if( obj == null )
	        return false;
	    var result = ( obj is global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedLicenseActivationFailureNotification other ) && Error == ( other.Error );
        // Error is read from both wrappers before these calls, so KeepAlive holds both reachable
        // across those native reads.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return result;
	}
}

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2389719352u)]
public unsafe class ReservedLicenseCannotBeAutoActivatedNotification : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    internal ReservedLicenseCannotBeAutoActivatedNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2389719352u) { }
    internal unsafe ReservedLicenseCannotBeAutoActivatedNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2389719352u) { }
    protected unsafe ReservedLicenseCannotBeAutoActivatedNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected ReservedLicenseCannotBeAutoActivatedNotification(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	internal global::bl.activation.ReservedLicenseCannotBeAutoActivatedNotification* GetNativePointer() => (global::bl.activation.ReservedLicenseCannotBeAutoActivatedNotification*)GetNativeValue();
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    // Type-only comparison again: two cannot-auto-activate notifications wrapping different
	    // native structs compare equal.
	    if( !( obj is global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedLicenseCannotBeAutoActivatedNotification ) )
	        return false;
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return true;
	}
}
}
