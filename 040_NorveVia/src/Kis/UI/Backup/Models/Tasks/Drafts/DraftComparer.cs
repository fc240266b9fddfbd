/*
 * Treats two drafts as the same when their DraftId values match ordinally, ignoring case. The hash
 * uses the same ordinal case-insensitive comparer, so "ab" and "AB" hash alike, as hashing sets
 * require.
 */
using System;
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Backup.Models.Tasks.Drafts
{
    public sealed class DraftComparer : IEqualityComparer<BackupDraftTask>
    {
        public static readonly DraftComparer Instance = new();

        public bool Equals(BackupDraftTask x, BackupDraftTask y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x is null || y is null) return false;
            if (x.GetType() != y.GetType()) return false;
            return x.DraftId.Equals(y.DraftId, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(BackupDraftTask obj)
        {
            // A null draft hashes to 0, matching Equals, which treats two nulls as equal.
            if (obj is null) return 0;
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.DraftId);
        }
    }
}
