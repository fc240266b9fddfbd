/*
 * Parental control modes; Undetermined is 0, the default value of the type.
 */
namespace NorveVia.Kis.UI.Services.ProductFeatures.SafeKidsIntegration
{
    public enum ParentalControlMode
    {
        Undetermined,
        ParentalControl,
        SafeKids
    }
}
