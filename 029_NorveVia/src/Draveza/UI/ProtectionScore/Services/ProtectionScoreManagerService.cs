/*
 * Keeps the set of selected problem categories, each mapped to an array of recommended-feature
 * state controllers, and keeps that set in step with the protection score back end in both
 * directions. The constructor starts an asynchronous fetch of supported categories, and
 * InitializeProtectionScoreManager finishes setup by loading the back end's current selection
 * before it opens the update flag. Changes come from three places: SetSelectedCategories (user),
 * OnProtectionScoreChangedEvent (back end) and controller state callbacks. Each of them ends in
 * UpdateDataOnServer, which queues a deferred SendUserSelectionToServer call. That call sends only
 * when the update flag is open and no user edit is running, and only if the payload differs from
 * the last one recorded. A release pass frees controllers for features no selected category uses,
 * and it is kept from overlapping with preinitialization tasks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.ProtectionScore.Services.Extensions;
using NorveVia.Kis.UI.Services.ProtectionScore;
using NorveVia.UI.Common.Collections;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using LegacyProductFeatureState = NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeatureState;

namespace NorveVia.Kis.UI.ProtectionScore.Services
{

    /// <summary>
    /// The main class that handles and stores selected problem categories and selected recommended features for each category
    /// </summary>
    public sealed class ProtectionScoreManagerService : BaseLogic, IProtectionScoreManager
    {
        /// <summary>
        /// Set to 1 by DisposeUnselectedFeatureStatesProvidersAsync while a release pass runs and
        /// set back to 0 when the pass ends; PreinitializeCategory reads it to skip new work during
        /// a pass.
        /// </summary>
        private volatile int                  _disposeOperationFlag   = 0;
        /// <summary>
        /// Created in the constructor from the injected factory, which is given
        /// OnFeatureStateChanged so every controller it hands out can report state changes back
        /// here.
        /// </summary>
        private          IRecommendedFeatureStatesProvider? _recommendedFeatureStatesProvider;

        /// <summary>
        /// Stays 0 until InitializeProtectionScoreManager has merged the back end's selection, and
        /// is set back to 0 while a back-end change event is being merged;
        /// SendUserSelectionToServer and OnProtectionScoreChangedEvent act only when it is 1.
        /// </summary>
        private int                                           _isUpdatedAllowedFlag;

        /// <summary>
        /// A counter rather than a bool, incremented and decremented around SetSelectedCategories;
        /// any nonzero value makes SendUserSelectionToServer postpone itself.
        /// </summary>
        private int                                                                           _userSelectionFlag = 0;
        /// <summary>
        /// The last category list sent to the back end or received from it, compared against each
        /// new payload so that an identical list is not sent again.
        /// </summary>
        private IList<ProblemCategoryScoreInfo>                                               _userSelection;
        
        /// <summary>
        /// Before initialization this yields no categories; InitializeProtectionScoreManager
        /// replaces it with the categories that are neither supported nor COMPONENTS_STATUS_INFO.
        /// </summary>
        private Lazy<IEnumerable<ProblemCategoryScoreInfo>>?                                  _unavailableCategoriesScoreInfoProvider = new Lazy<IEnumerable<ProblemCategoryScoreInfo>>(() => Array.Empty<ProblemCategoryScoreInfo>());
        /// <summary>
        /// Deferred action that calls SendUserSelectionToServer with the dictionary passed to
        /// Execute, after the ProtectionScoreStateChangedDelayInterval delay.
        /// </summary>
        private readonly IDeferredAction<IDictionary<ProblemCategory , IRecommendedFeatureState[]>>? _setUserSelectionThrottler;

        /// <summary>
        /// Current selection: the key is the problem category, and the value holds the controllers
        /// created for that category's features when the category was added.
        /// </summary>
        private readonly ConcurrentDictionary<ProblemCategory , IRecommendedFeatureState[]> _selectedCategories = new();
        private readonly IProtectionScoreProvider?                                         _protectionScoreProvider;
        private readonly ProtectionScoreEventsSubscription?                                _protectionScoreEventsSubscription;

        /// <summary>
        /// Completed exactly once in InitializeProtectionScoreManager; SupportedCategories waits on
        /// it.
        /// </summary>
        private readonly TaskCompletionSource<ProblemCategory[]> _supportedCategories = new();

        /// <summary>
        /// Preinitialization tasks that have not yet been awaited by a release pass; it doubles as
        /// the lock object that pairs PreinitializeCategory with the pass snapshot.
        /// </summary>
        private readonly ConcurrentSet<Task> _preinitializationTasks = new();

        /// <summary>
        /// Raised with a fresh GetSelectedCategories snapshot after a user or back-end change
        /// actually altered the selection.
        /// </summary>
        public event Action<CategoryDescriptor[]>? SelectedCategoriesChanged;


        /// <summary>
        /// Blocks the calling thread until initialization has set the supported categories, so
        /// callers on the constructor path before that point would wait.
        /// </summary>
        public ProblemCategory[] SupportedCategories =>
            _supportedCategories.Task.Result;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="protectionScoreManagerInitializer">Provided by DI container. Part of Initialization routine</param>
        /// <param name="protectionScoreProvider">Provided by DI container. Access BL part</param>
        /// <param name="protectionScoreEventsSubscription">Provided by DI container. Access BL part</param>
        /// <param name="recommendedFeatureStatesProvider">Provider of IRecommendedFeatureState</param>
        /// <param name="timesProvider">Provided by DI container. Delay execution</param>
        /// <exception cref="T:NorveVia.UI.Framework.Guards.GuardFailedException"></exception>
        public ProtectionScoreManagerService(
            IProtectionScoreManagerInitializer       protectionScoreManagerInitializer,
            IProtectionScoreProvider                 protectionScoreProvider,
            ProtectionScoreEventsSubscription        protectionScoreEventsSubscription,
            Func<Action<IRecommendedFeatureState>, IRecommendedFeatureStatesProvider> recommendedFeatureStatesProvider,
            ITimesProvider                           timesProvider) : 
            base("ProtectionScore")
        {
            // Every dependency is checked before any field is assigned or any subscription is
            // made.
            Guard.ArgumentIsNotNull(protectionScoreManagerInitializer);
            Guard.ArgumentIsNotNull(protectionScoreProvider);
            Guard.ArgumentIsNotNull(protectionScoreEventsSubscription);
            Guard.ArgumentIsNotNull(recommendedFeatureStatesProvider);
            Guard.ArgumentIsNotNull(timesProvider);

            _protectionScoreProvider          = protectionScoreProvider;
            _protectionScoreEventsSubscription = protectionScoreEventsSubscription;
            // The factory receives the OnFeatureStateChanged callback, so a state change on any
            // controller it creates schedules a send to the back end.
            _recommendedFeatureStatesProvider = recommendedFeatureStatesProvider(OnFeatureStateChanged);

            // Back-end change events reach OnProtectionScoreChangedEvent from now on, but they are
            // ignored until initialization opens the update flag.
            _protectionScoreEventsSubscription.OnProtectionScoreChangedEvent += OnProtectionScoreChangedEvent;

            // Send requests are handed to this deferred action instead of calling the back end
            // directly; the delay comes from the configured time source.
            _setUserSelectionThrottler = DeferredActionFactory.CreateDebouncerOnTp<IDictionary<ProblemCategory , IRecommendedFeatureState[]>>(SendUserSelectionToServer , timesProvider.GetTimeSpan(TimeId.ProtectionScoreStateChangedDelayInterval));

            // Initialization continues on the continuation of this task; until it runs,
            // SupportedCategories blocks and nothing is sent to the back end.
            protectionScoreManagerInitializer
                .GetSupportedCategories()
                .ContinueWith(supportedCategoriesTask => InitializeProtectionScoreManager(supportedCategoriesTask.Result));

        }

        /// <summary>
        /// Used to retrieve a collection of the currently selected problem categories
        /// </summary>
        /// <returns>CategoryDescriptor[]. Can be empty</returns>
        public CategoryDescriptor[] GetSelectedCategories()
        {
            // Enumerates the concurrent dictionary into a new array; each FeaturesInfo is the same
            // controller array stored in the selection, not a copy made here.
            return _selectedCategories
                  .Select(categoryFeaturesPair => new CategoryDescriptor
                   {
                    Category = categoryFeaturesPair.Key ,
                    FeaturesInfo = categoryFeaturesPair.Value
                   })
                  .ToArray();

        }
        
        /// <summary>
        /// This method is called only in case when user changed recommended feature sets
        /// </summary>
        /// <param name="selectedCategories">the set of problem categories to set</param>
        public void SetSelectedCategories(params ProblemCategory[] selectedCategories)
        {
            // Set when at least one category is removed or added, so a call that repeats the
            // current selection raises no event and schedules no send.
            bool notifyAboutChanges = false;
            // While this counter is nonzero, a pending SendUserSelectionToServer puts itself back
            // in the queue, so a half-applied selection is never sent.
            Interlocked.Increment(ref _userSelectionFlag);
            // ToArray collects the categories to remove before any is removed, so the dictionary
            // is not changed while it is being enumerated. Example: selection {A, B}, call with
            // (B, C) removes A here and adds C below.
            _selectedCategories.Where(item => !selectedCategories.Contains(item.Key))
                               .ToArray()
                               .ForEach(item =>
                                {
                                    notifyAboutChanges = true;
                                    RemoveCategory(item.Key);
                                });

            selectedCategories.Where(category => !_selectedCategories.ContainsKey(category))
                              .ForEach(newCategory              =>
                               {
                                   notifyAboutChanges = true;
                                   
                                   // New user-chosen categories get their feature list from the
                                   // provider, and every feature starts as Off before its
                                   // controller is obtained.
                                   var categoryFeatures = _protectionScoreProvider!.GetFeatures( newCategory );
                                   Tracer.TraceInformation( $"Add new {newCategory} category with features: {String.Join( "," , categoryFeatures )}" );


                                   AddCategory(newCategory , categoryFeatures.Select(feature => new LegacyProductFeatureState
                                                                                                {
                                                                                                    Feature      = feature ,
                                                                                                    FeatureState =  FeatureState.Off

                                                                                                }));
                               });

            // Decremented before the event is raised, so the send scheduled by
            // OnSelectedCategoriesChanged is not held back by this call.
            Interlocked.Decrement(ref _userSelectionFlag);

            if (notifyAboutChanges)
            {
                OnSelectedCategoriesChanged();
            }
        }

        /// <summary>
        /// retrieves a list of problem categories for a given category
        /// </summary>
        /// <param name="featureId">PRODUCT_DATA_PROBECTION, PRODUCT_EMAIL_PROTECTION, PRODUCT_FIREWALL_PROTECTION, PRODUCT_VIRUS_PROTECTION, PRODUCT_WEB_PROTECTION</param>
        /// <returns>Array of ProductCategory, which can be empty</returns>
        public ProblemCategory[] GetSelectedCategoriesForFeature(ProductFeature featureId)
        {
            // Returns every selected category whose controllers include the given feature; for
            // example, if A and C both contain that feature and B does not, the result is [A, C]
            // in dictionary order.
            return _selectedCategories.Where(categoryFeaturesPair => categoryFeaturesPair.Value.Any(featureState => featureState.Feature == featureId))
                                       .Select(categoryFeaturesPair => categoryFeaturesPair.Key)
                                       .ToArray();
        }

        /// <summary>
        /// Preinitialize shared FeatureStateController for problem category
        /// </summary>
        /// <param name="category">Problem category to preinitialize</param>
        public void PreinitializeCategory(ProblemCategory category)
        {
            // The check and the add happen under the lock that the release pass takes for its
            // snapshot, so a pass that starts after this check waits for the task added here.
            lock( _preinitializationTasks )
            {
            // Reading the flag inside the lock means a release pass cannot take its snapshot
            // between this check and the Add below.
            if( _disposeOperationFlag == 0 )
            {
                // The work runs on the thread pool; the caller gets no task back, and only the
                // release pass waits for it.
                _preinitializationTasks.Add( Task.Run( () =>
                                                       {
                                                           var categoryFeatures = _protectionScoreProvider!.GetFeatures( category );
                                                           Tracer.TraceInformation( $"Preinitializing {category} category with features: {categoryFeatures.Dump( false )}" );
                                                           categoryFeatures.ForEach( feature =>
                                                                                     {
                                                                                         // The returned controller is discarded; the call is
                                                                                         // made so the provider holds a controller for the
                                                                                         // feature, with state Off, before the category is
                                                                                         // selected.
                                                                                         _recommendedFeatureStatesProvider!.GetProductFeatureStateController( feature , FeatureState.Off );
                                                                                     } );
                                                           Tracer.TraceInformation( $"Preinitialization for {category} finished" );
                                                       } ) );
            }
            else

            {
                // The category is not queued for later; a caller wanting it preinitialized has to
                // call again after the pass ends.
                Tracer.TraceWarning( $"Preinitialization of {category} skipped due to active dispose operation of unused features" );
            }
            }
        }

        /// <summary>
        /// Handle feature state event
        /// </summary>
        /// <param name="recommendedFeature">Feature, witch was changed</param>
        private void OnFeatureStateChanged(IRecommendedFeatureState recommendedFeature)
        {
            // Any feature's change triggers a full-selection send; the changed feature itself is
            // not used here.
            UpdateDataOnServer();
        }

        /// <summary>
        /// Handle selected solutions event
        /// </summary>
        /// <param name="selectedCategories">Selected problem categories</param>
        private void OnProtectionScoreChangedEvent(IList<ProblemCategoryScoreInfo> selectedCategories)
        {
            // Atomically switches the flag from 1 to 0 and succeeds only if it was 1, so events
            // that arrive before initialization or during another merge are dropped, not queued.
            if(SetUpdateNotAllowed())
            {
                Tracer.TraceInformation( "Selected categories have been changed on service" );
                // The continuation reopens the flag whatever the result, so later events and sends
                // are processed again.
                UpdateSelectedCategories(selectedCategories).ContinueWith(t =>
                                                                          {
                                                                              SetUpdateAllowed();
                                                                              if( t.Result )
                                                                              {
                                                                                  // Records the back end's own list as the last known
                                                                                  // selection before the change event schedules a
                                                                                  // send, so a payload equal to it is not sent back.
                                                                                  Interlocked.Exchange( ref _userSelection , selectedCategories );
                                                                                  OnSelectedCategoriesChanged();
                                                                              }
                                                                          } );
            }
        }

        /// <summary>
        /// Update SelectedCategories after OnProtectionScoreChangedEvent. Add and remove FeatureStateController if needed
        /// </summary>
        /// <param name="selectedCategoriesInfo">Selected categories getting by BL</param>
        /// <returns>True - if current selection has been changed</returns>
        private Task<bool> UpdateSelectedCategories(IList<ProblemCategoryScoreInfo> selectedCategoriesInfo)
        {
            bool notifyAboutChanges = false;

            Tracer.TraceInformation( $"Selected categories from service: {TraceCategories(selectedCategoriesInfo)}" );

            // Keeps only supported categories with at least one available feature. Example: if B
            // is supported but all its features are unavailable, B is dropped and, if it was
            // selected, removed below.
            var categoriesForUpdate = selectedCategoriesInfo.Where(categoryInfo => SupportedCategories.Contains(categoryInfo.ProblemCategory) && categoryInfo.Features.Any(feature => feature.FeatureState.IsFeatureAvailable ()))
                                                            .ToList();
            if( categoriesForUpdate.Count != selectedCategoriesInfo.Count )
            {
                Tracer.TraceInformation( $"Some categories were filtered out:\r\n    {selectedCategoriesInfo.Select(c => c.ProblemCategory).Except( categoriesForUpdate.Select( c => c.ProblemCategory ) ).Dump( false )}" );
            }

            // Nothing is merged when both the filtered input and the current selection are empty;
            // the completed false task lets callers continue the same way as on the other path.
            if( !categoriesForUpdate.Any() && _selectedCategories.IsEmpty )
            {
                Tracer.TraceInformation( $"No categories for update from server" );
                return Task.FromResult(false);
            }
            else
            {
                Tracer.TraceInformation( $"Categories for update from server: {TraceCategories(categoriesForUpdate)}" );
                notifyAboutChanges = false;
                // Removal, addition and the release pass run on the thread pool; the task's result
                // says whether the selection changed.
                var task = Task.Run( () =>
                                     {
                                         //Handle removed problem categories from selection
                                         _selectedCategories.Where(item => categoriesForUpdate.All(category => category.ProblemCategory != item.Key))
                                                             .ToArray()
                                                             .ForEach(item =>
                                                                      {
                                                                          // Categories absent from the filtered input are
                                                                          // removed, including ones the user selected.
                                                                          notifyAboutChanges = true;
                                                                          RemoveCategory(item.Key);
                                                                      });

                                         // Handle new selected problem categories
                                         categoriesForUpdate.Where(category => !_selectedCategories.ContainsKey(category.ProblemCategory))
                                                             .ForEach(newCategoryInfo =>
                                                                      {
                                                                          // Categories already selected keep their existing
                                                                          // controllers; only new ones take the feature states
                                                                          // sent by the back end.
                                                                          notifyAboutChanges = true;
                                                                          AddCategory(newCategoryInfo.ProblemCategory , newCategoryInfo.Features);
                                                                      });
                                         // Runs after removals so the pass sees the reduced
                                         // selection and can release controllers that are now
                                         // unused.
                                         DisposeUnselectedFeatureStatesProvidersAsync();

                                         return notifyAboutChanges;
                                     } );
                return task;
            }

        }


        /// <summary>
        /// Remove one category from selection
        /// </summary>
        /// <param name="unselectedCategory">Category to remove</param>
        private void RemoveCategory(ProblemCategory unselectedCategory)
        {
            // Removing a category that is not present does nothing and is not traced.
            if(_selectedCategories.Remove(unselectedCategory, out _))
            {
                Tracer.TraceInformation( $"Remove user selection from {unselectedCategory} category" );
            }
        }


        private void AddCategory(ProblemCategory category , IEnumerable<LegacyProductFeatureState> featureStates)
        {
            Tracer.TraceInformation( $"Add new {category} category" );
            // The factory creates one controller per feature state and runs only when the category
            // is missing, so adding an already present category keeps its controllers.
            _selectedCategories.GetOrAdd(category , a => featureStates.Select(featureState => _recommendedFeatureStatesProvider!.GetProductFeatureStateController(featureState.Feature , featureState.FeatureState))
                                                                      .ToArray());
        }

        private void DisposeUnselectedFeatureStatesProvidersAsync()
        {
            // The compare-exchange from 0 to 1 lets only one pass run at a time; a call made while
            // a pass runs returns without doing anything.
            if (Interlocked.CompareExchange( ref _disposeOperationFlag , 1 , 0 ) == 0)
            {
                Task allPreinitializations;
                lock( _preinitializationTasks )
                {
                    // Snapshot taken under the same lock as PreinitializeCategory, and the flag is
                    // already 1, so no new task can be added after this point until the pass ends.
                    allPreinitializations = Task.WhenAll( _preinitializationTasks );
                }
                // The set is cleared only after every snapshotted task has finished, and the
                // release step runs after the clear.
                allPreinitializations
                    .ContinueWith(a => _preinitializationTasks.Clear())
                    .ContinueWith( a =>
                                   {
                                       // This query is evaluated again for every Contains call
                                       // below, so it reads the selection as it is at that moment.
                                       var selectedFeatures = _selectedCategories.SelectMany( categoryFeaturesPair => categoryFeaturesPair.Value.Select( feature => feature.Feature ) )
                                                                                 .Distinct();
                                       // Every ProductFeature value not used by any selected
                                       // category is offered for release; a true result means the
                                       // provider actually released a controller.
                                       Enum.GetValues<ProductFeature>()
                                           .Where( feature => !selectedFeatures.Contains( feature ) )
                                           .ForEach( feature =>
                                                     {
                                                         if( _recommendedFeatureStatesProvider!.ReleaseProductFeatureStateController( feature ) )
                                                         {
                                                             Tracer.TraceInformation( $"Remove unselected preinitialized {feature} feature state provider" );
                                                         }
                                                     } );
                                       
                                       // Reopens preinitialization once all unused controllers
                                       // have been offered for release.
                                       Interlocked.CompareExchange( ref _disposeOperationFlag , 0 , 1 );
                                   } );
            }
        }


        /// <summary>
        /// Trigger for SelectedCategoriesChanged event
        /// Notify subscribers about changed categories
        /// </summary>
        private void OnSelectedCategoriesChanged()
        {
            Tracer.TraceInformation("Dispatching SelectedCategoriesChanged event");
            // Subscribers get a snapshot array; the send scheduled next goes through the deferred
            // action and does not run inside this call.
            SelectedCategoriesChanged?.Invoke(GetSelectedCategories());
            UpdateDataOnServer();
        }

        /// <summary>
        /// Flag for set data on server
        /// while this flag is not allowed we do not set data on server
        /// because we set this data on start and we will face duplicated data on server
        /// </summary>
        private bool IsUpdateAllowed() =>
            Interlocked.CompareExchange(ref _isUpdatedAllowedFlag, 0 , 0) != 0;

        /// <summary>
        /// Closes the flag and reports whether this caller was the one that closed it; the result
        /// is false if the flag was already closed.
        /// </summary>
        private bool SetUpdateNotAllowed() =>
            Interlocked.CompareExchange(ref _isUpdatedAllowedFlag, 0, 1) == 1; 


        /// <summary>
        /// Opens the flag only if it is closed, so calling it twice is harmless.
        /// </summary>
        private void SetUpdateAllowed() =>
            Interlocked.CompareExchange(ref _isUpdatedAllowedFlag, 1, 0);

        /// <summary>
        /// True while at least one SetSelectedCategories call is between its increment and
        /// decrement.
        /// </summary>
        private bool IsUserSelectionActive() =>
            Interlocked.CompareExchange( ref _userSelectionFlag , 0 , 0 ) != 0;



        /// <summary>
        /// call throttler to send data on server
        /// </summary>
        private void UpdateDataOnServer() =>
            _setUserSelectionThrottler!.Execute( _selectedCategories );


        /// <summary>
        /// Set category and recommended feature ids on service 
        /// </summary>
        private void SendUserSelectionToServer(IDictionary<ProblemCategory , IRecommendedFeatureState[]> selectedCategories)
        {
            // Sends only after initialization, outside a back-end merge and outside a user edit;
            // otherwise the request is queued again through UpdateDataOnServer.
            if (IsUpdateAllowed() && !IsUserSelectionActive())
            {
                // Payload is the unavailable categories followed by the selected ones. Example:
                // unavailable [B with features Off] and selection {A: [F On]} give [B-info,
                // A-info]; enumerating the lazy query calls GetFeatures again for each unavailable
                // category.
                var problemCategoryInfos = _unavailableCategoriesScoreInfoProvider!.Value.Concat(selectedCategories.Select(categoryFeaturesPair => BuildCategoryInfo( categoryFeaturesPair.Key , categoryFeaturesPair.Value.Select( feature => new FeatureStatus( feature.Feature , feature.State ) ) ))).ToList();

                // The new list becomes the last known selection even if it turns out equal and
                // nothing is sent.
                var oldUserSelection = Interlocked.Exchange(ref _userSelection, problemCategoryInfos);

                // SequenceEqual is order-sensitive, so the same categories listed in another order
                // count as a change and are sent.
                if ((oldUserSelection == null) || !oldUserSelection.SequenceEqual(problemCategoryInfos, ProblemCategoryScoreInfoComparer.EqualityComparer))
                {
                    Tracer.TraceInformation( $"Send user selection to service: {TraceCategories( problemCategoryInfos )}" );
                    _protectionScoreProvider.SetSelectedCategories(problemCategoryInfos);
                }

            }
            else
            {
                // Requeues through the deferred action, so the send is retried after another delay
                // until the blocking condition clears.
                UpdateDataOnServer();
            }
        }

        /// <summary>
        /// Final part of initialization. Called when the supported categories are received
        /// </summary>
        private void InitializeProtectionScoreManager(ProblemCategory[] supportedCategories)
        {
            // Initialization must run while updates are still closed; opening them is the last
            // step below.
            Guard.Assert(!IsUpdateAllowed());
            
            // Example: if the enum held A, B, C and COMPONENTS_STATUS_INFO and the supported list
            // were [A], the unavailable categories would be [B, C].
            var notAvailableCategories = Enum.GetValues<ProblemCategory>().Except(new[] { ProblemCategory.COMPONENTS_STATUS_INFO }).Except(supportedCategories).ToArray();

            // Unavailable categories are reported with every feature Off; the provider is not
            // called until a payload is first built.
            _unavailableCategoriesScoreInfoProvider = new Lazy<IEnumerable<ProblemCategoryScoreInfo>>(() => notAvailableCategories.Select(category =>
            {
                var featureStatuses = _protectionScoreProvider.GetFeatures (category).Select(feature => new FeatureStatus(feature, FeatureState.Off));
                return BuildCategoryInfo(category , featureStatuses);
            }));
            
            Tracer.TraceInformation( $"Initialization finished.\r\n    Supported categories: {supportedCategories.Dump( false )}\r\n    Not available categories: {notAvailableCategories.Dump( false )}" );

            // Unblocks SupportedCategories, which UpdateSelectedCategories uses on the next line.
            _supportedCategories.SetResult(supportedCategories);

            // Merges the back end's current selection before any local send is allowed.
            UpdateSelectedCategories( _protectionScoreProvider.GetSelectedCategoriesInfo() ).ContinueWith( t =>
                                                                                                           {
                                                                                                               // Updates are opened only after the merge, so the
                                                                                                               // startup selection is not sent back as a duplicate.
                                                                                                               SetUpdateAllowed();
                                                                                                               if( t.Result )
                                                                                                               {
                                                                                                                   // A changed selection raises the event, and the
                                                                                                                   // event schedules a send that includes the
                                                                                                                   // unavailable categories.
                                                                                                                   OnSelectedCategoriesChanged();
                                                                                                               }
                                                                                                               else if( notAvailableCategories.Any() )
                                                                                                               {
                                                                                                                   // With no change, a send is still scheduled when
                                                                                                                   // unavailable categories exist, so the back end
                                                                                                                   // receives them marked Off.
                                                                                                                   UpdateDataOnServer();
                                                                                                               }
                                                                                                           } );
        }

        #region Tracing helpers
        /// <summary>
        /// Builds a nested brace block for the trace log. Example: one category with two features
        /// yields a header saying there is 1 category in total, one category line, two feature
        /// lines and closing braces; the seed, the per-category result selector and the final
        /// selector add the header and the closing braces.
        /// </summary>
        private static string TraceCategories(IList<ProblemCategoryScoreInfo> categoriesInfo)
        {
            return categoriesInfo.Aggregate(new StringBuilder($"\n{{ There {(categoriesInfo.Count == 1 ? "is" : "are")} {categoriesInfo.Count} categor{(categoriesInfo.Count == 1 ? "y" : "ies")} in total:\n"),
                                             (traceResult , categoryInfo) => categoryInfo.Features
                                                                                         .Aggregate(traceResult.AppendLine($"\t{{ ProblemCategory - {categoryInfo.ProblemCategory}, features count {categoryInfo.Features.Count}:"),
                                                                                                    (singleCategoryTrace , feature) => singleCategoryTrace.AppendLine($"\t\t{{ {feature.Feature} -> {feature.FeatureState} }},") , (singleCategoryTrace) => singleCategoryTrace.AppendLine("\t},")) , traceResult => traceResult.AppendLine("}")).ToString();
        }
        #endregion

        #region FeatureStatus helpers
        /// <summary>
        /// Feature and state pair used only to build payload entries in BuildCategoryInfo.
        /// </summary>
        private readonly record struct FeatureStatus(ProductFeature Feature, FeatureState State);

        /// <summary>
        /// Creates one entry for the category and adds one legacy feature state for each pair, in
        /// input order; an empty sequence gives an entry with no features.
        /// </summary>
        private static ProblemCategoryScoreInfo BuildCategoryInfo(ProblemCategory category , IEnumerable<FeatureStatus> featureStatuses)
        {
            var problemCategoryScoreInfo = new ProblemCategoryScoreInfo
                                           {
                                            ProblemCategory = category
                                           };

            featureStatuses.ForEach(featureStatus =>
                                    {
                                        problemCategoryScoreInfo.Features.Add(new LegacyProductFeatureState
                                        {
                                            Feature = featureStatus.Feature,
                                            FeatureState = featureStatus.State
                                        });
                                    });
            return problemCategoryScoreInfo;
        }
        #endregion

        #region Comparers
        /// <summary>
        /// Item equality comparer
        /// </summary>
        private sealed class ProblemCategoryScoreInfoComparer : IEqualityComparer<ProblemCategoryScoreInfo>
        {
            /// <summary>
            /// Each access returns a new comparer instance; the comparer keeps no state.
            /// </summary>
            public static IEqualityComparer<ProblemCategoryScoreInfo> EqualityComparer => new ProblemCategoryScoreInfoComparer();
            private ProblemCategoryScoreInfoComparer()
            {
            }

            bool IEqualityComparer<ProblemCategoryScoreInfo>.Equals(ProblemCategoryScoreInfo? x , ProblemCategoryScoreInfo? y)
            {
                // Two references to the same object, or two nulls, are equal; only one null makes
                // them unequal.
                if( ReferenceEquals( x , y ) ) return true;
                if( x == null || y == null ) return false;


                // Equal only when the categories match and the feature lists match element by
                // element in the same order.
                return x.ProblemCategory == y.ProblemCategory && x.Features.SequenceEqual( y.Features , ProductFeatureStateComparer.EqualityComparer );
            }

            int IEqualityComparer<ProblemCategoryScoreInfo>.GetHashCode(ProblemCategoryScoreInfo obj)
            {
                // XOR of the category hash and the feature hashes, so the result does not depend
                // on feature order.
                return obj.ProblemCategory.GetHashCode() ^ obj.Features.Aggregate(0 , (f , feature) => f ^ ProductFeatureStateComparer.EqualityComparer.GetHashCode( feature ));
            }

        }

        private sealed class ProductFeatureStateComparer : IEqualityComparer<LegacyProductFeatureState>
        {
            /// <summary>
            /// Each access returns a new comparer instance, as with the category comparer above.
            /// </summary>
            public static IEqualityComparer<LegacyProductFeatureState> EqualityComparer => new ProductFeatureStateComparer();
            private ProductFeatureStateComparer()
            {
            }
            bool IEqualityComparer<LegacyProductFeatureState>.Equals(LegacyProductFeatureState? x , LegacyProductFeatureState? y)
            {
                if( ReferenceEquals( x , y ) ) return true;
                if( x == null || y == null ) return false;

                // Two feature entries are equal when both the feature and its state match.
                return x.Feature == y.Feature && x.FeatureState == y.FeatureState;
            }

            int IEqualityComparer<LegacyProductFeatureState>.GetHashCode([DisallowNull] LegacyProductFeatureState obj)
            {
                return obj.Feature.GetHashCode() ^ obj.Feature.GetHashCode();
            }
        }
        #endregion
    }
}
