/*
 * Wraps the native license key description and gives it value equality. The Id property exposes
 * the key's identifier as a LicenseId built from the start of the native struct and this wrapper's
 * m_holder. Equals compares 64 members in one short-circuited chain. Simple members are compared
 * with ==, sequence members with SequenceEqual, and nested members such as Id, SubscriptionInfo
 * and ActivationSlots through their own Equals.
 */
using System;
using System.Linq;
using global::System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2177246632u)]
public unsafe partial class KeyInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
    internal KeyInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2177246632u) { }
    internal unsafe KeyInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2177246632u) { }
    protected unsafe KeyInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
    protected KeyInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }

	/// <summary>
	/// The returned raw pointer does not keep this wrapper reachable, so code that uses it should
	/// follow the same GC.KeepAlive pattern as the Id getter.
	/// </summary>
	internal global::licensing.facade.product.KeyInfo* GetNativePointer() => (global::licensing.facade.product.KeyInfo*)GetNativeValue();
    /// <summary>
    /// Id is read-only here. Its getter passes the base address of the native KeyInfo, which places
    /// the identifier first in the layout, and m_holder, which ties the LicenseId to the same
    /// holder as this wrapper.
    /// </summary>
    public LicenseId Id
    {
        get
        {
            // A new LicenseId is constructed on every get, so two reads of Id produce separate
            // values, and comparing them relies on LicenseId's Equals, as the Equals method below
            // does.
            var value = new LicenseId(m_holder, (void*)((global::licensing.facade.product.KeyInfo*)GetNativeValue()));
            GC.KeepAlive(this);
            return value;
        }
    }
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
	    if( obj == null )
	        return false;
		var other = obj as global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyInfo;
		if( other == null )
			return false;
			
	    // Members compared with SequenceEqual, such as TicketHeaderPkcs7, Notifications and
	    // ExtraData, must hold equal elements in the same order, and a null sequence makes
	    // SequenceEqual throw. Members compared through Equals, such as ParentSerNum and
	    // SaleListInfo, have Equals called on this instance's value, so a null there throws. Two
	    // keys that differ only in LicenseOwnerCode pass all 63 earlier checks before returning
	    // false.
	    var result = Id.Equals( other.Id ) && Type == ( other.Type ) && LifeSpan == ( other.LifeSpan ) && ExpirationDate == ( other.ExpirationDate ) && LicenseCount == ( other.LicenseCount ) && ProductName == ( other.ProductName ) && AppId == ( other.AppId ) && ProductId == ( other.ProductId ) && ProductCode == ( other.ProductCode ) && ProductVersion == ( other.ProductVersion ) && LicensedObjectList.SequenceEqual( other.LicensedObjectList ) && ComponentFunctionalityList.SequenceEqual( other.ComponentFunctionalityList ) && CreateDate == ( other.CreateDate ) && LicenseInfo == ( other.LicenseInfo ) && SupportInfo == ( other.SupportInfo ) && CustomerInfo == ( other.CustomerInfo ) && SubscriptionInfo.Equals( other.SubscriptionInfo ) && AdditionalInfo.Equals( other.AdditionalInfo ) && KeyVersion == ( other.KeyVersion ) && ActivationCode == ( other.ActivationCode ) && Description == ( other.Description ) && HasSupport == ( other.HasSupport ) && IsUpgrade == ( other.IsUpgrade ) && PlPos == ( other.PlPos ) && PlPosName == ( other.PlPosName ) && CompanyName == ( other.CompanyName ) && RequestGuid == ( other.RequestGuid ) && ParentGuid == ( other.ParentGuid ) && MarketSector == ( other.MarketSector ) && SalesChannel == ( other.SalesChannel ) && PartnerId == ( other.PartnerId ) && PartnerName == ( other.PartnerName ) && PartnerCountry == ( other.PartnerCountry ) && OrderNumber == ( other.OrderNumber ) && PartnerOrderNumber == ( other.PartnerOrderNumber ) && PurchaseOrder == ( other.PurchaseOrder ) && Category == ( other.Category ) && PositionCode == ( other.PositionCode ) && ParentSerNum.Equals( other.ParentSerNum ) && CustomerInfoDetailed.Equals( other.CustomerInfoDetailed ) && TicketExpirationFunctionality == ( other.TicketExpirationFunctionality ) && LicenseExpirationFunctionality == ( other.LicenseExpirationFunctionality ) && TicketHeaderJson == ( other.TicketHeaderJson ) && TicketHeaderPkcs7.SequenceEqual( other.TicketHeaderPkcs7 ) && Notifications.SequenceEqual( other.Notifications ) && MachineId == ( other.MachineId ) && ExpirationDateTimeUTC == ( other.ExpirationDateTimeUTC ) && LicenseSpecialModePeriods.SequenceEqual( other.LicenseSpecialModePeriods ) && SaasInfo.Equals( other.SaasInfo ) && AreDeferredChangesPlanned == ( other.AreDeferredChangesPlanned ) && BrinenoBindingInfo.Equals( other.BrinenoBindingInfo ) && HardwareId == ( other.HardwareId ) && CompatibleAppsListHash == ( other.CompatibleAppsListHash ) && CustomerScenarioDetails.Equals( other.CustomerScenarioDetails ) && IsAccountBased == ( other.IsAccountBased ) && ActivationSlots.Equals( other.ActivationSlots ) && HardwareIdString == ( other.HardwareIdString ) && TicketLicenseState == ( other.TicketLicenseState ) && TicketHeaderVersion == ( other.TicketHeaderVersion ) && ActivationCenterId == ( other.ActivationCenterId ) && SupportPartnerId == ( other.SupportPartnerId ) && SaleListInfo.Equals( other.SaleListInfo ) && ExtraData.SequenceEqual( other.ExtraData ) && LicenseOwnerCode == ( other.LicenseOwnerCode );
        GC.KeepAlive(this);
        GC.KeepAlive(obj);
        GC.KeepAlive(this);
		return result;
	}
}
}
