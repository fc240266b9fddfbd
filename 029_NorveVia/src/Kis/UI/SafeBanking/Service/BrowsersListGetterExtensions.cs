/*
 * Asks the safe-browser list getter for the browsers available to the current process, then
 * returns the list it fills in by reference.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser;

namespace NorveVia.Kis.UI.SafeBanking.Service
{
    public static class BrowsersListGetterExtensions
    {
        public static IEnumerable<BrowserType> GetBrowserTypes(this ISafeBrowsersListGetter browsersListGetter)
        {
            // This starts as an empty array, so callers get an empty sequence rather than null if
            // the getter leaves the reference untouched.
            IList<BrowserType> installedBrowsers = Array.Empty<BrowserType>();

            using (Process process = Process.GetCurrentProcess())
            {
                browsersListGetter.GetBrowsersList(process.Id, ref installedBrowsers);

                return installedBrowsers;
            }
        }
    }
}
