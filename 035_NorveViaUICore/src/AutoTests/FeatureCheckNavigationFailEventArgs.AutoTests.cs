/*
 * Event arguments holding one read-only flag, NavigationExpected, which the constructor sets once
 * and nothing changes afterwards.
 */
using System;

namespace NorveVia.UI.Core.AutoTests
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
