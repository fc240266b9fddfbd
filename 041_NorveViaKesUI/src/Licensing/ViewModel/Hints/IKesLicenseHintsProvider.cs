using System;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    /// <summary>
    /// Gives the hints of the active or reserve license in one licensing slot.
    /// </summary>
    public interface IKesLicenseHintsProvider
    {
        IEnumerable<IKesLicenseHint> GetLicenseHints(bool isPrimary, String slotId);
    }
}
