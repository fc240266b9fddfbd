/*
 * Only eUnknown has an explicit value; the rest count up by position, so eAddByUser is 6 and
 * inserting a member shifts every later value.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Values of the application category source.
/// </summary>
public enum CategorizationSource
{
    eUnknown = 0,
    eAddBySignature,
    eAddByKLSRL,
    eAddByOfflineKLSRL,
    eAddByEmilRating,
    eAddByScanDetected,
    eAddByUser,
    eAddByUserRules,
    eRestoreDefaultZoneByUser,
    eAddByExternalCategorizer,
    eAddByApplicationCategorizer
};
