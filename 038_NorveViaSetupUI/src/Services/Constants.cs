/*
 * Holds one fixed Version value shared across the setup UI.
 */
using System;

namespace NorveVia.Setup.UI.Services
{
    public static class Constants
    {
        public static readonly Version BBProductVersion = new Version(0x15, 5);
    }
}
