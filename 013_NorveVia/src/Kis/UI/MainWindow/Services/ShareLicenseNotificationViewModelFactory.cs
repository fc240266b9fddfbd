/*
 * Gives callers one place to create each of the three share-license notification view models. Each
 * method forwards to a delegate injected in the constructor and returns whatever that delegate
 * produces. All three delegates are null-checked at construction, so the Create methods never see
 * a missing delegate. createExtendDefault also checks its settings argument before delegating. The
 * other two methods pass their input through unchecked.
 */
using System;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.MainWindow.ViewModel.Notifications.ShareLicense;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.MainWindow.Services;

public sealed class ShareLicenseNotificationViewModelFactory
{
    private readonly Func<PurchaseScenarioHolder, FreeShareLicenseNotificationViewModel>
        _freeShareLicenseNotificationViewModelFactory;

    private readonly Func<DefaultShareLicenseNotificationViewModel>
        _premiumShareLicenseNotificationViewModelFactory;

    private readonly Func<ExtendApplicationButtonSettings, bool, ExtendDefaultShareLicenseNotificationViewModel>
        _extendPremiumShareLicenseNotificationViewModelFactory;

    public ShareLicenseNotificationViewModelFactory(
        Func<PurchaseScenarioHolder, FreeShareLicenseNotificationViewModel> freeShareLicenseNotificationViewModelFactory,
        Func<DefaultShareLicenseNotificationViewModel> premiumShareLicenseNotificationViewModelFactory,
        Func<ExtendApplicationButtonSettings, bool, ExtendDefaultShareLicenseNotificationViewModel>
            extendPremiumShareLicenseNotificationViewModelFactory)
    {
        _freeShareLicenseNotificationViewModelFactory =
            freeShareLicenseNotificationViewModelFactory.EnsureArgumentIsNotNull();
        _premiumShareLicenseNotificationViewModelFactory =
            premiumShareLicenseNotificationViewModelFactory.EnsureArgumentIsNotNull();
        _extendPremiumShareLicenseNotificationViewModelFactory =
            extendPremiumShareLicenseNotificationViewModelFactory.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// The scenario holder is handed to the delegate as is; no null check is done here.
    /// </summary>
    public FreeShareLicenseNotificationViewModel CreateFree(PurchaseScenarioHolder scenarioHolder)
    {
        return _freeShareLicenseNotificationViewModelFactory(scenarioHolder);
    }

    public DefaultShareLicenseNotificationViewModel CreateDefault()
    {
        return _premiumShareLicenseNotificationViewModelFactory();
    }

    /// <summary>
    /// The boolean is passed through unchanged to the produced view model, which forwards it with
    /// the settings to its button wrapper.
    /// </summary>
    public ExtendDefaultShareLicenseNotificationViewModel createExtendDefault(
        ExtendApplicationButtonSettings extendApplicationButtonSettingsContent, 
        bool isExtendApplicationButtonSettingsContentDefault)
    {
        // The settings are required here because the extend view model reads their ContentId right
        // away.
        extendApplicationButtonSettingsContent.ArgumentIsNotNull();

        return _extendPremiumShareLicenseNotificationViewModelFactory(extendApplicationButtonSettingsContent,
            isExtendApplicationButtonSettingsContentDefault);
    }
}
