namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit.NetworkAdapters.MacAddress;

/// <summary>Values of mac address' type.</summary>
public enum MacAddressType : uint
{
    /// <summary>
    /// Backed by uint, so values map directly onto an unsigned native field.
    /// </summary>
    Single = 0,
    Range = 1,
    Masked = 2,
}
