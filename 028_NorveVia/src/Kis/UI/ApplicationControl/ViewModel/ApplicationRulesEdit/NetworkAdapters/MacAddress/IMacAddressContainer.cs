namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit.NetworkAdapters.MacAddress;

/// <summary>
/// Validates input Mac Address string.
/// </summary>
public interface IMacAddressContainer
{
    /// <summary>Checks whether input Mac Address is existing.</summary>
    bool IsExistingAddress(MacAddressViewModelBase macAddress);
}
