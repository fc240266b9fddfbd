/*
 * Returns the list of drives as IDriveInfo objects.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Services.Drives;

namespace NorveVia.UI.Core.Services
{
    public interface IDrivesInfoProvider
    {
        List<IDriveInfo> GetDrives();
    }
}
