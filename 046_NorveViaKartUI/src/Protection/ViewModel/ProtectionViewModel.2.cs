/*
 * Builds the ordered list of tiles for the protection page once, in the constructor. Each
 * protection group comes from the injected factory, using components returned by the loader. The
 * product edition decides the Essential and security-control contents, and which encryption group
 * is used. The premium tile sits between the encryption group and the security-control group.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NorveVia.Kart.UI.Protection.Service;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Protection.ViewModel;

public sealed class ProtectionViewModel : BaseViewModel
{
    /// <summary>
    /// Typed as BaseViewModel so group view models and the premium tile can share one list. A Home
    /// edition gets five entries and Business gets six.
    /// </summary>
    public ObservableCollection<BaseViewModel> Groups { get; } = new();

    public ProtectionViewModel(
        ProtectionComponentsLoader protectionComponentsLoader,
        ProductEnvironment productEnvironment,
        Func<GetPremiumGroupViewModel> getPremiumGroupViewModelFactory,
        Func<ProtectionGroup, IReadOnlyCollection<ProtectionComponentViewModel>, ProtectionGroupViewModel> protectionGroupViewModelFactory)
    {
        Guard.ArgumentIsNotNull(protectionComponentsLoader);
        Guard.ArgumentIsNotNull(productEnvironment);
        Guard.ArgumentIsNotNull(getPremiumGroupViewModelFactory);
        Guard.ArgumentIsNotNull(protectionGroupViewModelFactory);

        Groups.Add(protectionGroupViewModelFactory(
            ProtectionGroup.Advanced,
            protectionComponentsLoader.GetAdvancedProtectionComponents()));

        Groups.Add(protectionGroupViewModelFactory(
            ProtectionGroup.Essential,
            protectionComponentsLoader.GetEssentialProtectionComponents(productEnvironment.KartEdition)));

        // Home gets the home encryption group; every other edition, Business included, gets the
        // business one.
        Groups.Add(productEnvironment.KartEdition == ProductEdition.Home
            ? protectionGroupViewModelFactory(
                ProtectionGroup.Encryption_Home,
                protectionComponentsLoader.GetHomeEncryptionComponents())
            : protectionGroupViewModelFactory(
                ProtectionGroup.Encryption_Bussiness,
                protectionComponentsLoader.GetBussinessEncryptionComponents()));

        // The premium tile comes from its own factory rather than the group factory, because it is
        // a different view model type.
        Groups.Add(getPremiumGroupViewModelFactory());

        Groups.Add(protectionGroupViewModelFactory(
            ProtectionGroup.SecurityControl,
            protectionComponentsLoader.GetSecurityControlComponents(productEnvironment.KartEdition)));

        // Detection and response is added last, and only for the Business edition.
        if (productEnvironment.KartEdition == ProductEdition.Business)
        {
            Groups.Add(protectionGroupViewModelFactory(
                ProtectionGroup.DetectionAndResponse,
                protectionComponentsLoader.GetDetectionAndResponseComponents()));
        }
    }
}
