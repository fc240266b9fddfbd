namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit.NetworkAdapters.MacAddress;

/// <summary>Reasons of mac address not being accepted.</summary>
public enum MacAddressValidationError
{
    /// <summary>
    /// None is zero, so a default value means the address passed validation.
    /// </summary>
    None = 0,
    Empty = 1,
    InvalidFormat = 2,
    AlreadyExists = 3
}
