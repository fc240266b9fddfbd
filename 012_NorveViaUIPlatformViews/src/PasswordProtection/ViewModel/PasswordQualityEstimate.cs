/*
 * Three estimate levels ordered Low, Average, High; Low is zero.
 */
namespace NorveVia.UI.Platform.Views.PasswordProtection.ViewModel
{
    public enum PasswordQualityEstimate
    {
        Low,
        Average,
        High
    }
}
