/*
 * Extends the account-check chat message with the FeatureId of the feature it relates to. Every
 * other dependency passes straight through to CheckAccountMessageItem, whose behaviour is
 * otherwise kept unchanged.
 */
using NorveVia.Kis.UI.Ucp.Chat.Customization;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.Kis.UI.UcpRegistration.Model;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Navigation;
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Extensions.Reactive;
using NorveVia.UI.Core.Services.SingleSignOn.Dto;
using System.Reactive.Linq;
using NorveVia.UI.Comp.Services;
using NorveVia.UI.Core.Shared.Providers;
using System.Collections.Generic;
using NorveVia.Kis.UI.Backup.Resources;
using NorveVia.Kis.UI.Ucp.Chat.Common;
using NorveVia.Kis.UI.UcpRegistration;
using NorveVia.UI.Framework.Navigation.Notifications;
using NorveVia.UI.Core.Authorization;
using NorveVia.UI.Core.Broadcasting.Message;
using NorveVia.UI.Framework.ComponentModel;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Threading.Dispatchers;
using NorveVia.UI.Shared.Reports.ViewModel.Interfaces;
using NorveVia.Kis.UI.Ucp.Chat.Application;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Comp.Dialog.Factory;
using NorveVia.UI.Comp.Dialog.Model;
using NorveVia.UI.Core.Background;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration.AlternateFlow;

[UiEventStatistics]
public sealed class CheckAccountFeatureRelatedMessageItem : CheckAccountMessageItem
{
    /// <summary>
    /// Every argument except feature goes to the base constructor unchanged and in the same order.
    /// Feature is not passed down, so only this type exposes it. It is not checked for any
    /// particular value before being stored.
    /// </summary>
    public CheckAccountFeatureRelatedMessageItem(
        FeatureId feature,
        ProductType productType,
        UcpRegistrationScenario scenario,
        FeatureFlagsProvider featureFlagsProvider,
        ISsoOptionsProvider ssoOptionsProvider,
        UcpRegistrationContext context,
        BaseTemplateUrlResolver templateUrlResolver,
        Func<EmailViewModel> emailViewModelFactory,
        IReadOnlyList<SupportedCommand> commands, ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider) :
        base(productType, scenario, featureFlagsProvider, ssoOptionsProvider, context, templateUrlResolver,
            emailViewModelFactory, commands, ssoOptionsAvailabilityProvider)
    {
        Feature = feature;
    }

    /// <summary>
    /// Set once in the constructor and never changed afterwards, so the feature stays the same for
    /// the whole life of the message item.
    /// </summary>
    public FeatureId Feature { get; }
}
