/*
 * Opens the third-party update screens; the exclusions screen takes an IDefferedChangesViewModel
 * from the settings area.
 */
using NorveVia.Kis.UI.Settings;

namespace NorveVia.Kis.UI.PatchManagement.Services
{
  public interface IPatchManagementViewLauncher
  {
    void ShowThirdPartyUpdateExclusions(IDefferedChangesViewModel defferedChangesViewModel);

    void ShowThirdPartyUpdates();

    void ShowThirdPartyUpdateScan();

    void ShowThirdPartyUpdateSettings();
  }
}
