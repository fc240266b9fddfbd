/*
 * Orders entries in the CheckableAccountWithoutLeaks group before entries of any other group. All
 * other pairs, including two entries from two different other groups, are ordered by ModifiedTime
 * with the newest first.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.CompromisedAccounts.Service
{
    /// <summary>
    /// Defines a comparer for sorting <see cref="DetectedCompromisedAccountData" /> entries.
    /// The comparison is based on the <see cref="DetectedCompromisedAccountData.CheckGroup" /> property first, and if that doesn't work, on the <see cref="DetectedCompromisedAccountData.ModifiedTime" /> property.
    /// </summary>
    public sealed class CompromisedAccountsDataComparer : IComparer<DetectedCompromisedAccountData>
    {
        public int Compare(DetectedCompromisedAccountData x, DetectedCompromisedAccountData y)
        {
            x.ArgumentIsNotNull(null, nameof(x));
            y.ArgumentIsNotNull(null, nameof(y));

            if (CompareCheckGroups(x, y, out int comparisonResult))
            {
                return comparisonResult;
            }

            // The arguments are swapped so the sort is descending. If x was modified later than y,
            // Compare(y, x) is negative, so x sorts first.
            return DateTime.Compare(y.ModifiedTime, x.ModifiedTime);
        }

        private bool CompareCheckGroups(DetectedCompromisedAccountData x, DetectedCompromisedAccountData y, out int comparisonResult)
        {
            comparisonResult = 0;
            if (x.CheckGroup == y.CheckGroup)
            {
                return false;
            }

            // Returning false when neither side is in that group lets two different other groups
            // fall through to the time comparison, so those groups can interleave.
            if (x.CheckGroup == UserAccountCheckGroup.CheckableAccountWithoutLeaks)
            {
                comparisonResult = -1;
                return true;
            }

            if (y.CheckGroup == UserAccountCheckGroup.CheckableAccountWithoutLeaks)
            {
                comparisonResult = 1;
                return true;
            }

            return false;
        }
    }
}
