/*
 * Four activate button kinds with explicit values from zero to three.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Services;

public enum ActivateButtonType
{
    Activate = 0,
    AddLicense = 1,
    AddCodeToMyK = 2,
    Delete = 3
}
