/*
 * Builds protection component view models for each protection group. Each public getter names one
 * group, and some also pass the product edition through to the shared
 * GetProtectionComponentViewModels. That method takes the group's component types and turns each
 * type into a view model through the injected factory. GetEditionSpecificComponents returns the
 * component types that differ between the Business edition and the others.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using ProtectionComponentViewModel = NorveVia.Kart.UI.Protection.ViewModel.ProtectionComponentViewModel;

namespace NorveVia.Kart.UI.Protection.Service;

/// <summary>
/// Загружает VM компонентов защиты KART.
/// </summary>
public sealed partial class ProtectionComponentsLoader
{
    /// <summary>
    /// Invoked once per component type on every load call; this class caches none of the results.
    /// </summary>
    private readonly Func<ProtectionComponentType, ProtectionComponentViewModel> _protectionComponentViewModelFactory;

    public ProtectionComponentsLoader(
        Func<ProtectionComponentType, ProtectionComponentViewModel> protectionComponentViewModelFactory)
    {
        _protectionComponentViewModelFactory = Guard.EnsureArgumentIsNotNull(protectionComponentViewModelFactory);
    }

    /// <summary>
    /// Advanced, both encryption groups and DetectionAndResponse are requested without an edition,
    /// so a null edition reaches the group lookup.
    /// </summary>
    public IReadOnlyCollection<ProtectionComponentViewModel> GetAdvancedProtectionComponents() =>
        GetProtectionComponentViewModels(ProtectionGroup.Advanced);

    public IReadOnlyCollection<ProtectionComponentViewModel> GetEssentialProtectionComponents(ProductEdition kartEdition) =>
        GetProtectionComponentViewModels(ProtectionGroup.Essential, kartEdition);

    public IReadOnlyCollection<ProtectionComponentViewModel> GetHomeEncryptionComponents() =>
        GetProtectionComponentViewModels(ProtectionGroup.Encryption_Home);

    public IReadOnlyCollection<ProtectionComponentViewModel> GetBussinessEncryptionComponents() =>
        GetProtectionComponentViewModels(ProtectionGroup.Encryption_Bussiness);

    // Зависит от продуктовой версии KART (EDR или MSSP)
    public IReadOnlyCollection<ProtectionComponentViewModel> GetSecurityControlComponents(ProductEdition kartEdition) =>
        GetProtectionComponentViewModels(ProtectionGroup.SecurityControl, kartEdition);

    public IReadOnlyCollection<ProtectionComponentViewModel> GetDetectionAndResponseComponents() =>
        GetProtectionComponentViewModels(ProtectionGroup.DetectionAndResponse);

    /// <summary>
    /// The view models follow the order of the component types returned for the group, and the
    /// result is an immutable list, so callers cannot add or remove entries.
    /// </summary>
    public IReadOnlyCollection<ProtectionComponentViewModel> GetProtectionComponentViewModels(
        ProtectionGroup group, ProductEdition? kartEdition = null)
    {
        ProtectionComponentType[] allComponents = GetProtectionComponentsOfGroup(group, kartEdition);

        return allComponents.Select(c => _protectionComponentViewModelFactory(c)).ToImmutableList();
    }

    /// <summary>
    /// Business gets DataEncryption and ManagementConsole. Any other edition, and null, gets
    /// Cryptominers and Ransomware, because the pattern check is false for null.
    /// </summary>
    internal static ProtectionComponentType[] GetEditionSpecificComponents(ProductEdition? kartEdition)
    {
        if (kartEdition is ProductEdition.Business)
        {
            return
            [
                ProtectionComponentType.DataEncryption,
                ProtectionComponentType.ManagementConsole,
            ];
        }

        return
        [
            ProtectionComponentType.Cryptominers,
            ProtectionComponentType.Ransomware,
        ];
    }
}
