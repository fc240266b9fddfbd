using System.Collections.Generic;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Properties
{
    /// <summary>
    /// The properties shown for the licence in the given slot, primary or reserve.
    /// </summary>
    public interface IKesLicensePropertiesProvider
    {
        IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties(bool isPrimary, string slotId);
    }
}
