/*
 * Holds a fixed one-second delay named LongLoadingDelay.
 */
using System;

namespace NorveVia.UI.Core.Collections
{
    public static class ReportConstants
    {
        public static readonly TimeSpan LongLoadingDelay = TimeSpan.FromSeconds(1);
    }
}
