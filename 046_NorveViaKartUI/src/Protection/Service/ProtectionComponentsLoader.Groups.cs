using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell;

namespace NorveVia.Kart.UI.Protection.Service;

public sealed partial class ProtectionComponentsLoader
{
    /// <summary>
    /// The components each group shows. Written from the group names, the component kinds the promo
    /// page lists per group, and the edition-specific pair; a new array on each call.
    /// </summary>
    public ProtectionComponentType[] GetProtectionComponentsOfGroup(ProtectionGroup group, ProductEdition? kartEdition)
    {
        bool isBusiness = kartEdition is ProductEdition.Business;

        switch (group)
        {
            case ProtectionGroup.Essential:
                return GetEditionSpecificComponents(kartEdition);

            case ProtectionGroup.Advanced:
                return
                [
                    ProtectionComponentType.FileAntiVirus,
                    ProtectionComponentType.WebAntiVirus,
                    ProtectionComponentType.NetworkAttackBlocker,
                ];

            case ProtectionGroup.Antimalware:
                return
                [
                    ProtectionComponentType.Cryptominers,
                    ProtectionComponentType.Ransomware,
                    ProtectionComponentType.FileAntiVirus,
                    ProtectionComponentType.WebAntiVirus,
                    ProtectionComponentType.NetworkAttackBlocker,
                ];

            case ProtectionGroup.SecurityControl:
                return isBusiness
                    ? [ProtectionComponentType.ApplicationControl, ProtectionComponentType.DeviceControl]
                    : [ProtectionComponentType.ApplicationControl];

            case ProtectionGroup.Additional:
                return isBusiness
                    ? [ProtectionComponentType.ManagementConsole, ProtectionComponentType.DataEncryption]
                    : [ProtectionComponentType.FileEncryption, ProtectionComponentType.PasswordManager];

            case ProtectionGroup.Encryption_Home:
                return [ProtectionComponentType.FileEncryption];

            case ProtectionGroup.Encryption_Bussiness:
                return
                [
                    ProtectionComponentType.FileEncryption,
                    ProtectionComponentType.DiskEncryption,
                    ProtectionComponentType.RemovableDiskEncryption,
                ];

            case ProtectionGroup.DetectionAndResponse:
                return [ProtectionComponentType.EdrOptimum, ProtectionComponentType.Mdr];

            default:
                return [];
        }
    }
}
