/*
 * Event data for a failed feature check navigation, recording whether a navigation had been
 * expected.
 */
using System;

namespace NorveVia.UI.Core.Autotests
{
    public class FeatureCheckNavigationFailEventArgs : EventArgs
    {
        public FeatureCheckNavigationFailEventArgs(bool navigationExpected)
        {
            NavigationExpected = navigationExpected;
        }

        public bool NavigationExpected { get; }
    }
}
