using System;

namespace NorveVia.Kis.UI.CompromisedAccounts
{
    /// <summary>
    /// Values the compromised-data overviews share.
    /// </summary>
    public static class CompromisedAccountsConstants
    {
        /// <summary>
        /// How long an overview shows its check as loading before the result is published: the
        /// 3 seconds the bank card check page's progress bar runs.
        /// </summary>
        public static readonly TimeSpan ProgressBarDelay = TimeSpan.FromSeconds(3.0);
    }
}
