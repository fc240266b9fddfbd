/*
 * Builds one product feature per FeatureId value, stores them by id, and keeps their states in
 * step with component status change events. A subclass calls Init after construction. Init walks
 * every FeatureId value in ascending order, creates a feature for each through the overridable
 * CreateBlControlledFeature, and only then subscribes to status events. Each event maps a
 * component id to a feature id and updates that feature on the UI thread. Refresh re-reads the
 * BaseBlControlledFeature instances on the UI thread. Both paths call a one-second throttle rather
 * than raising AnyFeatureStateChanged directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services.ProductFeatures.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Services
{
    public abstract class BaseProductFeaturesProvider : IProductFeaturesProvider
    {
        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("Features");

        protected readonly IUnityContainer Container;

        /// <summary>
        /// Filled only by CreateBlControlledFeatures during Init; GetAllFeatures hands out this
        /// dictionary's live Values collection.
        /// </summary>
        private readonly IDictionary<FeatureId, BaseProductFeature> _featureIdToFeature = 
            new Dictionary<FeatureId, BaseProductFeature>();
        
        private ComponentStatusChangeEventsSubscription _events;

        private readonly UiEventThrottle _isAnyFeatureStateChangedEventThrottle;

        public event EventHandler AnyFeatureStateChanged = EmptyDelegate.For<EventHandler>();

        private readonly ProductType _productType;

        protected BaseProductFeaturesProvider(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);

            Container = container;

            _productType = container.Resolve<ProductType>();

            // Status events and Refresh call Update on this throttle rather than invoking
            // AnyFeatureStateChanged themselves; the event is raised with this provider as sender.
            _isAnyFeatureStateChangedEventThrottle = new UiEventThrottle(
                () => AnyFeatureStateChanged.Invoke(this, EventArgs.Empty), TimeSpan.FromSeconds(1));

            Tracer.TraceInformation($"{GetType().Name}: start registering features " +
                                    $"ProductType={_productType}");
        }

        public IEnumerable<IProductFeature> GetAllFeatures() =>
            _featureIdToFeature.Values;

        public virtual bool IsFeatureAvailable(FeatureId featureId)
        {
            var feature = GetFeatureById(featureId);
            return feature.IsAvailable;
        }

        public virtual IProductFeature GetFeatureById(FeatureId featureId)
        {
            // An unregistered id gives null from the lookup, which the assertion below reports
            // with the id in its message.
            var feature = _featureIdToFeature.GetValueOrDefault(featureId);
            Guard.Assert(feature != null, $"ProductFeature with id {featureId} is not registered");
            return feature;
        }
        
        public void Trace()
        {
        }
        
        public IEnumerable<string> GetBlFeatureIds()
        {
            return FeatureMap.GetBlFeatureIds(_productType);
        }

        public void Refresh()
        {
            // The refresh loop and the throttle update run on the UI thread through the
            // synchronous executer.
            Executers.InUiSync(() =>
            {
                Tracer.TraceInformation($"{GetType().Name}.Refresh");

                // Only features deriving from BaseBlControlledFeature are re-read; any other
                // registered feature keeps its current state.
                foreach (var baseBlControlledFeature in GetAllFeatures().OfType<BaseBlControlledFeature>())
                {
                    baseBlControlledFeature.Refresh();
                    Tracer.TraceInformation(baseBlControlledFeature.ToString());
                }

                // One throttle update follows the whole loop rather than one per feature.
                _isAnyFeatureStateChangedEventThrottle.Update();
            });
        }

        protected void Init()
        {
            Tracer.TraceInformation($"{GetType().Name}.Init start");

            // Sorting by enum value makes features get created and traced in numeric id order.
            var allFeatureIds = Enum.GetValues(typeof(FeatureId)).Cast<FeatureId>().OrderBy(x => x).ToArray();
            CreateBlControlledFeatures(allFeatureIds);

            foreach (var feature in _featureIdToFeature.Values)
            {
                Tracer.TraceInformation(feature.ToString());
            }

            // Collects the ids of features that are UnavailableFeature instances so the final
            // trace can list them with their count.
            var ufIds = _featureIdToFeature.Values.OfType<UnavailableFeature>().Select(x => x.Id).ToArray();

            Tracer.TraceInformation($"{GetType().Name}.Init finish successfully. " +
                                    $"Unavailable features ({ufIds.Length}): {string.Join(", ", ufIds)}");
        }

        /// <summary>
        /// The bl id is looked up with the provider's stored _productType, while the productType
        /// argument is passed on to the new feature.
        /// </summary>
        protected virtual IProductFeature CreateBlControlledFeature(IComponentStatusProvider componentStatusProvider, ProductType productType, FeatureId featureId)
        {
            var blId = FeatureMap.GetBlIdByFeatureId(_productType, featureId);
            return new BlControlledFeature(componentStatusProvider, productType, featureId, blId);
        }

        public bool GetBlIdByFeatureId(FeatureId featureId, out string blId)
        {
            // The result is always true; blId holds whatever FeatureMap returns for the id.
            blId = FeatureMap.GetBlIdByFeatureId(_productType, featureId);
            return true;
        }

        /// <summary>
        /// Static helper that lets subclasses build a BlControlledExFeature carrying their own
        /// visibility and not-installed predicates.
        /// </summary>
        protected static IProductFeature CreateBlControlledFeature(IComponentStatusProvider componentStatusProvider, ProductType productType, FeatureId featureId, string blId, Func<IProductFeature, Action, bool> isVisible, Func<IProductFeature, bool> isNotInstalled)
        {
            return new BlControlledExFeature(componentStatusProvider, productType, featureId, blId, isVisible, isNotInstalled);
        }

        private void CreateBlControlledFeatures(FeatureId[] allFeatureIds)
        {
            var componentStatusProvider = Container.Resolve<IComponentStatusProvider>();
            var productType = Container.Resolve<ProductType>();
            foreach (var featureId in allFeatureIds)
                _featureIdToFeature.Add(featureId, (BaseProductFeature)CreateBlControlledFeature(componentStatusProvider, productType, featureId));

            // Subscription comes after every feature is registered, so the indexer in
            // OnStatusChangedEvent finds any feature id that the map returns.
            _events = Container.Resolve<ComponentStatusChangeEventsSubscription>();

            _events.OnStatusChangedEvent += OnStatusChangedEvent;
        }

        private void OnStatusChangedEvent(string componentid, ComponentStatus componentstatus)
        {
            FeatureId featureId;
            // Component ids with no feature mapping for this product type are traced and ignored.
            if (!FeatureMap.TryGetFeatureIdByBlId(_productType, componentid, out featureId))
            {
                Tracer.TraceInformation($"OnStatusChangedEvent: no feature mapping for componentid: '{componentid}'.");
                return;
            }

            Tracer.TraceInformation($"OnStatusChangedEvent: update state of {featureId} ({componentid}) feature. " +
                                    $"New Componentstatus: {componentstatus.AsString()}.");

            // The feature is looked up on the event's thread and captured, so only the state
            // update itself moves to the UI thread.
            var feature = _featureIdToFeature[featureId];
            // The update is queued asynchronously to the UI thread and followed by a throttle
            // update, so a burst of status events leads to throttled notifications.
            Executers.InUiAsync(() =>
            {
                feature.UpdateState(componentstatus.Status, componentstatus.GetBlockReasons(), componentstatus.GetTiersAvailability());
                _isAnyFeatureStateChangedEventThrottle.Update();
            });
        }
    }
}
