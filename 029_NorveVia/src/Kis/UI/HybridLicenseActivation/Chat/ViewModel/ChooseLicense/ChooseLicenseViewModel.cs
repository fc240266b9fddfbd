/*
 * Declares only the ActivateAction callback, which receives one available license view model.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel.ChooseLicense;

public delegate void ActivateAction(AvailableLicenseViewModel license);
