/*
 * Names six kinds of personal data, from Name to HomeAddress.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.WordsTracking
{
    public enum PersonalDataType
    {
        Name,
        Phone,
        Cellular,
        Email,
        CreditNumber,
        HomeAddress
    }
}
