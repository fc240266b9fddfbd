/*
 * Keeps an ordered list of views that must be shown before normal navigation, each paired with a
 * show condition, and a map from each view to the action that opens it. The constructor registers
 * the views and their conditions. Callers then attach one open action per view type through
 * AssociateViewWithShowAction, and a view needs its action before TryToShowBlockingView reaches it
 * with its condition true. Conditions are evaluated afresh on every check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.OemWelcome.View;
using NorveVia.Ksde.UI.TfuAgreements.View;
using NorveVia.Ksde.UI.TfuAgreements.Service;

namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
    /// <summary>
    /// Контроллер операций, необходимых, чтобы показать view, которые блокируют навигацию по другим view
    /// </summary>
    public sealed class BlockingWindowsNavigationController
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="container">Объект для резолва зависимостей</param>
        public BlockingWindowsNavigationController(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            // The Lazy wrappers put off resolving these services until a show condition first
            // reads Value.
            _agreementsManager = new Lazy<AgreementsManager>(container.Resolve<AgreementsManager>);
            _silentUpdateService = new Lazy<SilentUpdateService>(container.Resolve<SilentUpdateService>);
            // Runs after both Lazy fields are assigned, because the registered conditions close
            // over them.
            SetBlockingViewsToShowConditions();
        }

        /// <summary>
        /// Ассоциировать view с его методом открытия
        /// </summary>
        /// <typeparam name="TView">Тип, который должен быть открыт</typeparam>
        /// <param name="showAction">Метод, который будет вызван при открытии view</param>
        public void AssociateViewWithShowAction<TView>(Action<Action> showAction) where TView : FrameworkElement
        {
            // GetRegisteredView finds the entry by type, and the indexer assignment means a second
            // call for the same type replaces the earlier action.
            _viewShowActionMap[GetRegisteredView(typeof(TView))] = showAction;
        }

        /// <summary>
        /// Попробовать показать первый view, который должен быть показан,
        /// тоесть первый блокирующий view для которого условие показа = true
        /// </summary>
        /// <param name="onClosed">Метод, который будет выполнен после закрытия показанного блокирующего view</param>
        /// <returns>true если view показан, метод onClosed не nul, view был закрыт</returns>
        public bool TryToShowBlockingView(Action onClosed = null)
        {
            // Checks views in registration order and stops at the first one shown, so each call
            // opens at most one blocking view; if both conditions hold, OemWelcomeWindow wins over
            // TfuWelcomeMessage.
            foreach (var blockingView in _registeredViews)
            {
                if (TryToShowBlockingView(blockingView, onClosed))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Проверяет, какие из зарегистрированных view нужно показать
        /// </summary>
        public bool IsNavigationBlocked()
        {
            // Any stops at the first true condition, and each call re-runs the conditions, so the
            // answer can differ from a later TryToShowBlockingView.
            return _registeredViews.Any(v => v.ShouldShow());
        }

        private bool TryToShowBlockingView(NavigationBlockingView blockingView, Action onClosed = null)
        {
            var shouldShow = blockingView.ShouldShow();

            Tracer.TraceInformation($"Check blocking view {blockingView.View.Name}, show condition: {shouldShow}");
            if (!shouldShow) return false;

            Tracer.TraceInformation($"Showing blocking view {blockingView.View.Name}");
            // The lookup matches on view type through NavigationBlockingView.Equals, so the list
            // entry finds the action stored by AssociateViewWithShowAction.
            if (!_viewShowActionMap.TryGetValue(blockingView, out var viewShowAction))
                Guard.Fail("There is no show action associated with blocking view {0}", blockingView.View.Name);
            // The show action receives onClosed, which may be null, and decides when to call it;
            // true is returned once the action returns, whether or not the view has closed yet.
            viewShowAction(onClosed);
            return true;
        }

        private NavigationBlockingView GetRegisteredView(Type viewType)
        {
            // Compares Type references, so only the types added in
            // SetBlockingViewsToShowConditions can match.
            var view = _registeredViews.FirstOrDefault(v => v.View == viewType);
            if (view == null)
                Guard.Fail("View {0} is not registered as blocking view", viewType.Name);
            return view;
        }

        private void RegisterBlockingViewWithShowCondition<TView>(Func<bool> showCondition) where TView : FrameworkElement
        {
            _registeredViews.Add(new NavigationBlockingView(typeof(TView), showCondition));
        }

        private void SetBlockingViewsToShowConditions()
        {
            // Registration order sets priority: the OEM welcome window comes first and is shown
            // while the OEM agreement is not accepted.
            RegisterBlockingViewWithShowCondition<OemWelcomeWindow>(
                () => !_agreementsManager.Value.IsAgreementAccepted(AgreementType.OemAgreement));
            // Second in priority; shown when the silent update service reports that the
            // successful-upgrade message should appear.
            RegisterBlockingViewWithShowCondition<TfuWelcomeMessage>(
                () => _silentUpdateService.Value.ShouldShowSuccessfullyUpgraded());
        }

        private readonly Dictionary<NavigationBlockingView, Action<Action>> _viewShowActionMap =
            new Dictionary<NavigationBlockingView, Action<Action>>();

        private readonly List<NavigationBlockingView> _registeredViews = new List<NavigationBlockingView>();

        private readonly Lazy<AgreementsManager> _agreementsManager;
        private readonly Lazy<SilentUpdateService> _silentUpdateService;

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.ViewNavigation);

        private sealed class NavigationBlockingView
        {
            public NavigationBlockingView(Type view, Func<bool> showCondition)
            {
                View = view;
                _showCondition = showCondition;
            }

            public Type View { get; }

            public bool ShouldShow() => _showCondition();

            // псевдо-equals, который сопоставляет зарегистрированные view-шки по типу
            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                var other = obj as NavigationBlockingView;
                return other != null && Equals(other);
            }

            public override int GetHashCode()
            {
                // The hash follows the view type to match Equals, so two entries for one type map
                // to the same dictionary key.
                return View?.GetHashCode() ?? 0;
            }

            private bool Equals(NavigationBlockingView other)
            {
                // Calls the static object.Equals on the two Type values, so the show conditions
                // play no part in equality.
                return Equals(View, other.View);
            }

            private readonly Func<bool> _showCondition;
        }
    }
}
