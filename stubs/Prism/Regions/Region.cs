// Stand-in for Prism's region: written from this project's callers; the real library is not served here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Prism.Regions
{
    /// <summary>
    /// A read-only view of a region's members that reports its changes.
    /// </summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        bool Contains(object value);
    }

    internal sealed class ViewsCollection : IViewsCollection
    {
        private readonly ObservableCollection<object> _items = new ObservableCollection<object>();

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add => _items.CollectionChanged += value;
            remove => _items.CollectionChanged -= value;
        }

        public bool Contains(object value) => _items.Contains(value);

        internal void Add(object value) => _items.Add(value);

        internal bool Remove(object value) => _items.Remove(value);

        public IEnumerator<object> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A named place of the UI that holds views, some of them active (shown).
    /// </summary>
    public interface IRegion : INavigateAsync, INotifyPropertyChanged
    {
        string Name { get; set; }

        IViewsCollection Views { get; }

        IViewsCollection ActiveViews { get; }

        /// <summary>
        /// Data shared with the region's views; the host element's region context.
        /// </summary>
        object Context { get; set; }

        IRegionManager RegionManager { get; set; }

        IRegionBehaviorCollection Behaviors { get; }

        IRegionNavigationService NavigationService { get; set; }

        IRegionManager Add(object view);

        void Remove(object view);

        void Activate(object view);

        void Deactivate(object view);
    }

    /// <summary>
    /// A region in which any number of views are active at once; <see cref="SingleActiveRegion"/>
    /// and <see cref="AllActiveRegion"/> narrow that.
    /// </summary>
    public class Region : IRegion
    {
        private readonly ViewsCollection _views = new ViewsCollection();
        private readonly ViewsCollection _activeViews = new ViewsCollection();
        private string _name;
        private object _context;
        private IRegionManager _regionManager;
        private IRegionNavigationService _navigationService;

        public Region()
        {
            Behaviors = new RegionBehaviorCollection(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set once: a region keeps the name it is registered under.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                if (_name != null && _name != value)
                    throw new InvalidOperationException($"The region is already named '{_name}'.");
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public IViewsCollection Views => _views;

        public IViewsCollection ActiveViews => _activeViews;

        public object Context
        {
            get => _context;
            set
            {
                if (ReferenceEquals(_context, value))
                    return;
                _context = value;
                OnPropertyChanged(nameof(Context));
            }
        }

        public IRegionManager RegionManager
        {
            get => _regionManager;
            set
            {
                if (ReferenceEquals(_regionManager, value))
                    return;
                _regionManager = value;
                OnPropertyChanged(nameof(RegionManager));
            }
        }

        public IRegionBehaviorCollection Behaviors { get; private set; }

        /// <summary>
        /// Set by whoever builds the region, or else taken from the application's service locator
        /// on first use; a region with neither cannot navigate.
        /// </summary>
        public IRegionNavigationService NavigationService
        {
            get
            {
                if (_navigationService == null && CommonServiceLocator.ServiceLocator.IsLocationProviderSet)
                    NavigationService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRegionNavigationService>();
                return _navigationService;
            }
            set
            {
                _navigationService = value;
                if (_navigationService != null)
                    _navigationService.Region = this;
            }
        }

        /// <summary>
        /// Adds a view once.
        /// </summary>
        public virtual IRegionManager Add(object view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));
            if (_views.Contains(view))
                throw new InvalidOperationException("The view is already in the region.");

            _views.Add(view);
            return RegionManager;
        }

        /// <summary>
        /// Deactivates the view first, so active-view observers see it go.
        /// </summary>
        public virtual void Remove(object view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));
            if (!_views.Contains(view))
                throw new ArgumentException("The view is not in the region.", nameof(view));

            if (_activeViews.Contains(view))
                _activeViews.Remove(view);
            _views.Remove(view);
        }

        public virtual void Activate(object view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));
            if (!_views.Contains(view))
                throw new ArgumentException("The view is not in the region.", nameof(view));

            if (!_activeViews.Contains(view))
                _activeViews.Add(view);
        }

        public virtual void Deactivate(object view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));

            if (_activeViews.Contains(view))
                _activeViews.Remove(view);
        }

        public void RequestNavigate(Uri target, Action<NavigationResult> navigationCallback)
        {
            if (NavigationService == null)
                throw new InvalidOperationException($"Region '{Name}' has no navigation service.");

            NavigationService.RequestNavigate(target, navigationCallback);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A region that shows one view at a time: activating one deactivates the other.
    /// </summary>
    public class SingleActiveRegion : Region
    {
        public override void Activate(object view)
        {
            var currentActiveView = ActiveViews.FirstOrDefault();
            if (currentActiveView != null && !ReferenceEquals(currentActiveView, view) && Views.Contains(view))
                Deactivate(currentActiveView);

            base.Activate(view);
        }
    }

    /// <summary>
    /// A region whose every view is active: added views are shown, and none can be hidden.
    /// </summary>
    public class AllActiveRegion : Region
    {
        public override IRegionManager Add(object view)
        {
            var regionManager = base.Add(view);
            base.Activate(view);
            return regionManager;
        }

        public override void Deactivate(object view)
        {
            throw new InvalidOperationException("Views of a region where all views are active cannot be deactivated.");
        }
    }
}
