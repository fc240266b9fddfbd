namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;

/// <summary>
/// Maps the HIPS categorization verdict of an application to the category source the views show;
/// the two enums name the same sources, one to one. A verdict the UI does not know is shown as unknown.
/// </summary>
public static class CategorizationSourceMapper
{
    public static CategorizationSource Map(CategorizationVerdict verdict)
    {
        return verdict switch
        {
            CategorizationVerdict.EAddBySignature => CategorizationSource.eAddBySignature,
            CategorizationVerdict.EAddByKLSRL => CategorizationSource.eAddByKLSRL,
            CategorizationVerdict.EAddByOfflineKLSRL => CategorizationSource.eAddByOfflineKLSRL,
            CategorizationVerdict.EAddByEmilRating => CategorizationSource.eAddByEmilRating,
            CategorizationVerdict.EAddByScanDetected => CategorizationSource.eAddByScanDetected,
            CategorizationVerdict.EAddByUser => CategorizationSource.eAddByUser,
            CategorizationVerdict.EAddByUserRules => CategorizationSource.eAddByUserRules,
            CategorizationVerdict.ERestoreDefaultZoneByUser => CategorizationSource.eRestoreDefaultZoneByUser,
            CategorizationVerdict.EAddByExternalCategorizer => CategorizationSource.eAddByExternalCategorizer,
            CategorizationVerdict.EAddByApplicationCategorizer => CategorizationSource.eAddByApplicationCategorizer,
            _ => CategorizationSource.eUnknown,
        };
    }
}
