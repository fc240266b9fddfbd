/*
 * Returns a license name for a given tier or for the current license, and raises an event when the
 * name changes.
 */
using System;

namespace NorveVia.Platform.UI.Shell.Common
{
    public interface ILicenseNameProvider
    {
        event EventHandler LicenseNameChanged;

        string GetLicenseName(uint tier);

        string GetCurrentLicenseName();
    }
}
