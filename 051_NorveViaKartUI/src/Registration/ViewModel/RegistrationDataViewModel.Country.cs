using System.Linq;

namespace NorveVia.Kart.UI.Registration.ViewModel;

public sealed partial class RegistrationDataViewModel
{
    /// <summary>
    /// A country is valid when one is chosen and it is one the form offers: the country read from
    /// the OS may lie outside the short list that some cultures get.
    /// </summary>
    public bool IsCountryValid => SelectedCountry is { } country && Countries.Contains(country);
}
