/*
 * Wraps the native product check result and gives it value equality. Equals walks nineteen members
 * in one short-circuited chain. Simple members are compared with ==, the sequences with
 * Enumerable.SequenceEqual, and the nested SubscriptionCheckInfo and KeyInfo through their own
 * Equals. A mismatch in an early member therefore stops the later sequences from being enumerated
 * at all.
 */
using System;
using System.Linq;
using global::System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2504981627u)]
public unsafe partial class CheckInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    /// <summary>
    /// The internal constructors pass this type's id; the protected ones carry the id given by a
    /// subclass such as the Bl CheckInfo.
    /// </summary>
    internal CheckInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2504981627u) { }
    internal unsafe CheckInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2504981627u) { }
    protected unsafe CheckInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected CheckInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	internal global::licensing.facade.product.CheckInfo* GetNativePointer() => (global::licensing.facade.product.CheckInfo*)GetNativeValue();
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    if( obj == null )
	        return false;
		var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo;
		if( other == null )
			return false;
			
	    // SequenceEqual is order-sensitive, so two RefreshmentStoringDates sequences holding the
	    // same dates in a different order make the result false. It also throws
	    // ArgumentNullException if either sequence is null. SubscriptionCheckInfo and KeyInfo go
	    // through Equals rather than ==, so any value comparison they override applies.
	    var result = InvalidReason == ( other.InvalidReason ) && LicenseExpiration == ( other.LicenseExpiration ) && DaysTillLicenseExpiration == ( other.DaysTillLicenseExpiration ) && AllowedUpdatePeriodBegin == ( other.AllowedUpdatePeriodBegin ) && AllowedUpdatePeriodEnd == ( other.AllowedUpdatePeriodEnd ) && LicenseInstallation == ( other.LicenseInstallation ) && ActivationStoringDate == ( other.ActivationStoringDate ) && RefreshmentStoringDates.SequenceEqual( other.RefreshmentStoringDates ) && ProtectionLevel == ( other.ProtectionLevel ) && UpdaterLevel == ( other.UpdaterLevel ) && LicensedObjectList.SequenceEqual( other.LicensedObjectList ) && SubscriptionCheckInfo.Equals( other.SubscriptionCheckInfo ) && CheckTimestampUtc == ( other.CheckTimestampUtc ) && KeyInfo.Equals( other.KeyInfo ) && DaysTillSpecialModeExpirationList.SequenceEqual( other.DaysTillSpecialModeExpirationList ) && CurrentMode == ( other.CurrentMode ) && RefreshNeeded == ( other.RefreshNeeded ) && LicenseUsageDays == ( other.LicenseUsageDays ) && DaysTillBlackListGraceExpiration == ( other.DaysTillBlackListGraceExpiration );
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return result;
	}
}
}
