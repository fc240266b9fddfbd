using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Enums.ipm;
using NorveVia.UI.Common.Extensibility.Shared.Plugins.Actions.Links;
using NorveVia.UI.Core.Shared.Parameters.Params;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Ipm.Services;

/// <summary>
///     Extends purchase action object customization functionality.
/// </summary>
public static class PurchaseActionExtensions
{
    /// <summary>The method returns true if IPM purchase action object customized one of the levels.</summary>
    /// <remarks>Do not mix with <see cref="IsCustomizedByCustomContent"/></remarks>
    public static bool IsCustomized(this IPurchaseAction purchaseAction)
    {
        purchaseAction.IsCustomized(out var isCustomized, out var isDefault, out var id, out _);
        Trace.TraceInformation($"Button {id} isCustomized: {isCustomized}, isDefault: {isDefault}");
        return isCustomized;
    }

    /// <summary>
    ///     The method returns true if IPM purchase action object is customized by content undifferentiated
    ///     by territory, one of the levels(Default content)
    /// </summary>
    /// <remarks>Do not mix with <see cref="IsCustomized"/></remarks>
    public static bool IsCustomizedByCustomContent(this IPurchaseAction action)
    {
        if (action == null)
        {
            return false;
        }

        action.IsCustomized(out var isCustomized, out var isDefault, out var id, out _);
        Trace.TraceInformation($"Button {id} isCustomized: {isCustomized}, isDefault: {isDefault}");

        // True only for customized content that is not the default level; default customization
        // counts as not custom.
        return isCustomized && !isDefault;
    }

    /// <summary>
    ///     Extends the GetName by replacing standard application id constants with empty string.
    ///     For these ids GetNormalizedName would return empty string.
    /// </summary>
    public static string GetNormalizedName(this IPurchaseAction button)
    {
        var name = button.GetName();
        // A name equal to an ApplicationActionType member, for example "GoToWebPage", yields an
        // empty string.
        return Enum.IsDefined(typeof(ApplicationActionType), name) ? string.Empty : name;
    }

    public static string GetLink(this IPurchaseAction action, Guid? trackingId)
    {
        Guard.IsNotNull(action, "There is no button");

        var link = action.GetResolvedUrl(trackingId);

        // An empty resolved URL fails the assertion; callers expect a usable link.
        Guard.Assert(link.IsNotNullOrEmpty(), "No resolved target found");
        return link;
    }

    public static ApplicationActionType ConvertPurchaseType(this IPurchaseAction action)
    {
        Guard.ArgumentIsNotNull(action);

        // Provider links are checked before the link type, so they always map to CheckAccount
        // whatever their type.
        if (action.IsProviderLink())
        {
            return ApplicationActionType.CheckAccount;
        }

        var type = action.GetType();
        return type switch
        {
            PurchaseLinkType.Url => ApplicationActionType.GoToWebPage,
            PurchaseLinkType.Product => ApplicationActionType.RunApplication,
            PurchaseLinkType.Exe => ApplicationActionType.RunApplication,
            PurchaseLinkType.Component => ApplicationActionType.GoToApplicationPage,
            PurchaseLinkType.Portal => ApplicationActionType.GoToWebPage,
            _ => throw new UnexpectedValueException(type),
        };
    }

    private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");
}
