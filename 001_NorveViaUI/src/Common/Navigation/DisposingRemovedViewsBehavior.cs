using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Extensions.Enumerables;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// Поведение, предназначенное для освобождения ресурсов (вызова Dispose) вью, убираемого из региона.
    /// </summary>
    public sealed class DisposingRemovedViewsBehavior : RegionBehavior
    {
        /// <summary>
        /// Имя поведения в целом, сделано для удобства поиска.
        /// </summary>
        public const string BehaviorKey = nameof(DisposingRemovedViewsBehavior);

        /// <summary>
        /// Handle event attach by observing Region.Views.CollectionChanged
        /// </summary>
        protected override void OnAttach()
        {
            // Subscribes without a matching unsubscribe, so the handler lives as long as the
            // region's Views collection.
            Region.Views.CollectionChanged += OnRegionViewsChanged;
        }

        /// <summary>
        /// CollectionChange action that implements disposal of removed content.
        /// </summary>
        private static void OnRegionViewsChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            switch (args.Action)
            {
                // Each added element gets a disposition context so that it can be torn down when
                // it later leaves the region.
                case NotifyCollectionChangedAction.Add:
                    IList addedViews = args.NewItems;
                    addedViews
                        .OfType<FrameworkElement>()
                        .ForEach(DispositionContext.Initialize);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Reset and Replace actions are not handled, so views leaving by those routes
                    // are not disposed here.
                    IList removedViews = args.OldItems;
                    // Disposes the removed view together with its related context before the
                    // element's own disposition context is released on the next line.
                    removedViews.ForEachNonGeneric(removedView => removedView.DoActionWithElementAndContext<IDisposable>(v => v.Dispose()));
                    removedViews.OfType<FrameworkElement>().ForEach(DispositionContext.Dispose);
                    break;
            }
        }
    }
}
