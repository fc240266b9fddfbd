/*
 * Lists product entry states, with None as the default zero value, through uninstall outcomes and
 * permission cases.
 */
namespace NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Products;

public enum PupsProductStatus
{
    None,
    Installed,
    UninstallScheduled,
    UninstallFailed,
    UninstallWait,
    UninstallSuccess,
    NoPermitions,
    NeedAdminPermition,
    Deleting,
    UninstallRebootRequired,
}
