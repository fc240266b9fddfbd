using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Category;

/// <summary>
/// Compares two notifications by their payload only: equal when neither carries data, or when
/// both carry data that compares equal.
/// </summary>
public sealed class NotificationDataComparer : IEqualityComparer<Notification>
{
    public bool Equals(Notification? first, Notification? second)
    {
        if (first == null || second == null)
            return false;

        var hasFirst = first.TryGetDataCopy(out var firstData);
        var hasSecond = second.TryGetDataCopy(out var secondData);
        return hasFirst == hasSecond && (!hasFirst || Equals(firstData, secondData));
    }

    public int GetHashCode(Notification notification) => notification.GetHashCode();
}
