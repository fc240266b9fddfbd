/*
 * Wraps a native purchase action as IPurchaseAction via BaseProxy, with each explicit member
 * throwing the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class PurchaseActionProxy : BaseProxy, IPurchaseAction
    {
        internal unsafe PurchaseActionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// As an explicit implementation, this GetType does not hide object.GetType(). On a
        /// PurchaseActionProxy reference, GetType() still returns the System.Type; only an
        /// IPurchaseAction reference reaches this throwing member.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Bl.PurchaseLinkType global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction.GetType() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction.GetName() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// All four out values remain unwritten.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction.IsCustomized(out bool @isCustomized, out bool @isDefault, out string @contentId, out string @parentContentId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction.IsProviderLink() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither trackingId, even when null, nor actionItem is inspected, and no URL is built.
        /// </summary>
        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IPurchaseAction.GetResolvedUrl(global::System.Guid? @trackingId, string @actionItem) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
