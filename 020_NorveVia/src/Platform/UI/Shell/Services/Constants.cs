/*
 * Holds settings key strings and product version thresholds. Each version threshold takes its
 * major number from BBProductVersion (21) and adds its own minor.
 */
using System;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.UI.Shell.Services
{
	public static class Constants
	{
        public static readonly string ApplicationType = "ApplicationType";
        public static readonly string MetroShortcutAppId = "NorveVia.Kis.UI.Toasts";
        public static readonly string UcpRegistrationType = "UcpRegistrationType";
        public static readonly string BetaProductStatus = "beta";
        public static readonly Version BBProductVersion = new Version(21, 5);
        public static readonly Version EulaChangedProductVersion = new Version(BBProductVersion.Major, 14);
        public static readonly Version FuStatsMovedUnderEulaVersion = new Version(BBProductVersion.Major, 19);
        public static readonly Version P2pUpdaterUnderFreeEulaVersion = new Version(BBProductVersion.Major, 28);
        public static readonly Version TermsAndConditionsChangedForIndiaProductVersion = new Version(BBProductVersion.Major, 23);

        public static readonly Version CurrentVersion = NativeConstants.CurrentProductVersion;
        /// <summary>
        /// Uses the BB major and the current minor minus one, so a current minor of 30 gives 21.29;
        /// a current minor of 0 makes the Version constructor throw.
        /// </summary>
        public static readonly Version PreviousBBVersion = new Version(BBProductVersion.Major, CurrentVersion.Minor - 1);
	}
}
