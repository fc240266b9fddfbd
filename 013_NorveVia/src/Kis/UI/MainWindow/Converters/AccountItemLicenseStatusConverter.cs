/*
 * License-status converter for account items that adds nothing to LicenseTypeStatusConverter.
 */
using NorveVia.Kis.UI.Licensing.Converters;

namespace NorveVia.Kis.UI.MainWindow.Converters
{
    public sealed class AccountItemLicenseStatusConverter : LicenseTypeStatusConverter
    {
    }
}
