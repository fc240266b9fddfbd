using System.Collections.Specialized;
using System.Linq;
using System.Text;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.UiKit.Navigation;
using Prism.Regions;
using IConfirmNavigationRequest = Prism.Regions.IConfirmNavigationRequest;
using System;
using NorveVia.UI.Core.Extensions;

namespace NorveVia.UI.Common.Navigation;

/// <summary>
/// Класс поведения, реагирующего на уход вьюхи, у которой есть возможность не закрываться, при навигации в бэк
/// </summary>
public sealed class DiscardingRegionMemberLifetimeBehavior : RegionBehavior
{
    /// <summary>
    /// Метод, выполняющийся при подключении к какому либо региону
    /// </summary>
    protected override void OnAttach()
    {
        // Reacts to active-view changes rather than to the Views list, so a deactivated view can
        // be removed while it is still a member.
        Region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
    }

    /// <summary>
    /// Метод, выполняющийся при изменении активных вью региона и удаляющий их, если нужно
    /// </summary>
    /// <param name="region">
    /// Регион, в котором происходит навигация
    /// </param>
    /// <param name="e">
    /// Аргументы изменения региона
    /// </param>
    /// <param name="forceRemove">
    /// Признак принудительного удаления
    /// </param>
    public static void OnActiveViewsChanged(IRegion region, NotifyCollectionChangedEventArgs e, bool forceRemove = false)
    {
        // Only deactivations matter; Add, Reset and other actions leave the region untouched.
        if (e.Action != NotifyCollectionChangedAction.Remove)
        {
            return;
        }

        object[] inactiveViews = GetInactiveViews(region, e, forceRemove);

        // Compares by identity, so views that override Equals cannot match a different member of
        // the region.
        var viewsForCleanupFromRegion = inactiveViews
            .Intersect(region.Views, _equalityComparer)
            .Where(v =>
            {
                // Views that ask to be kept alive stay in the region even on back navigation, and
                // this is traced.
                var result = !ViewLifeTimeInfoProvider.ShouldKeepAlive(v);
                if (!result)
                {
                    NavigationTrace.Tracer.TraceInformation($"View from Region: view {v.GetType().FullName} should be kept alive");
                }

                return result;
            })
            .ToList();

        if (viewsForCleanupFromRegion.Any())
        {
            var message = new StringBuilder();

            message.AppendLine($"Removing views from region: {region.Name}");
            message.AppendLine($"inactiveViews: {inactiveViews.Select(v => v.GetType().FullName).Join(", ")}");
            message.AppendLine($"region.Views: {region.Views.Select(v => v.GetType().FullName).Join(", ")}");
            message.AppendLine($"viewsForCleanupFromRegion: {viewsForCleanupFromRegion.Select(v => v.GetType().FullName).Join(", ")}");

            NavigationTrace.Tracer.TraceInformation(message.ToString());
            
            foreach (var viewForCleanup in viewsForCleanupFromRegion)
            {
                // Removing a view here raises Views.CollectionChanged, which lets
                // DisposingRemovedViewsBehavior dispose it if that behavior is attached.
                region.Remove(viewForCleanup);
            }
        }
    }

    private static object[] GetInactiveViews(IRegion region, NotifyCollectionChangedEventArgs e, bool forceRemove)
    {
        // The cast assumes the region's journal is RegionNavigationJournal; any other journal type
        // throws here.
        var journal = (RegionNavigationJournal)region.NavigationService.Journal;
        // Outside back navigation, deactivated views stay in the region unless removal is forced.
        if (journal.IsGoingBack || forceRemove)
        {
            // OldItems is set for Remove actions, which is the only action that reaches this
            // point.
            return e.OldItems!.OfType<object>().ToArray();
        }

        return Array.Empty<object>();
    }

    private void OnActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        OnActiveViewsChanged(Region, e);
    }

    private static readonly IdentityEqualityComparer _equalityComparer = new();
}
