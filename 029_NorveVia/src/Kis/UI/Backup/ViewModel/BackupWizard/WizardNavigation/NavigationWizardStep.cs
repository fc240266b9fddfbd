/*
 * One wizard page: its view model type, its position and its move actions. Position, next and
 * previous are read from the service once and then cached. Each move method first sets the
 * service's shared inside-navigation flag, then runs the action, so the page being left or reached
 * can read and clear that flag. Actions are attached after construction, and a missing action
 * makes that move do nothing but set the flag.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.WizardNavigation
{
    public sealed class NavigationWizardStep
    {
        private Action? _moveToNextPage;
        private Action? _moveToPrevPage;
        private Action? _moveToStepAction;

        private readonly Lazy<int> _currentStep;
        private readonly Lazy<NavigationWizardStep?> _nextStep;
        private readonly Lazy<NavigationWizardStep?> _prevStep;

        private readonly BackupWizardNavigationService _service;
        private readonly ComponentTracer _tracer;

        public NavigationWizardStep(BackupWizardNavigationService service, Type viewModelType)
        {
            _service = service.EnsureArgumentIsNotNull(nameof(service));
            ViewModelType = viewModelType.EnsureArgumentIsNotNull(nameof(viewModelType));
            _tracer = ComponentTracer.Get("Backup", this, false);
            // The step number counts from 1, so the third step shows 3.
            _currentStep = new Lazy<int>(() => 1 + _service.StepIndex(this));
            // Lazy caches the first answer, so a step added to the service later is not seen by a
            // step already read.
            _nextStep = new Lazy<NavigationWizardStep?>(() => _service.GetNextStep(this));
            _prevStep = new Lazy<NavigationWizardStep?>(() => _service.GetPrevStep(this));
        }

        public Type ViewModelType { get; }

        public int CurrentStep
        {
            get { return _currentStep.Value; }
        }

        public int TotalSteps
        {
            get { return _service.TotalSteps; }
        }

        public bool HasNextStep
        {
            get { return NextStep != null; }
        }

        public bool HasPrevStep
        {
            get { return PrevStep != null; }
        }

        public NavigationWizardStep? NextStep
        {
            get { return _nextStep.Value; }
        }

        public NavigationWizardStep? PrevStep
        {
            get { return _prevStep.Value; }
        }

        public void MoveToNextPage()
        {
            _tracer.TraceInformation($"Move to next page from {ViewModelType.Name}");
            // The flag is set before the action runs, so the page shown by the action finds it
            // set.
            SetIsInsideNavigation();
            _moveToNextPage?.Invoke();
        }

        public void MoveToPrevPage()
        {
            _tracer.TraceInformation($"Move to previous page from {ViewModelType.Name}");
            SetIsInsideNavigation();
            _moveToPrevPage?.Invoke();
        }

        public void MoveToStepPage()
        {
            _tracer.TraceInformation($"Move to this page: {ViewModelType.Name}");
            SetIsInsideNavigation();
            _moveToStepAction?.Invoke();
        }

        public void SetMoveNextAction(Action moveToNextPage)
        {
            _moveToNextPage = moveToNextPage.EnsureArgumentIsNotNull(nameof(moveToNextPage));
        }

        public void SetMovePrevAction(Action moveToPrevPage)
        {
            _moveToPrevPage = moveToPrevPage.EnsureArgumentIsNotNull(nameof(moveToPrevPage));
        }

        public void SetMoveToStepAction(Action moveToStepAction)
        {
            _moveToStepAction = moveToStepAction.EnsureArgumentIsNotNull(nameof(moveToStepAction));
        }

        public bool GetIsInsideWizardNavigationAndReset()
        {
            // The flag is read and cleared in one call, so one move counts for a single check.
            var result = _service.InsideNavigationController.IsAllowedNavigation;
            _service.InsideNavigationController.Reset();
            return result;
        }

        public bool GetIsPermittedWayOutAndReset()
        {
            var result = _service.OutsideNavigationController.IsAllowedNavigation;
            _service.OutsideNavigationController.Reset();
            return result;
        }

        public void SetIsInsideNavigation()
        {
            // The flag sits on the service, so any step can set it and any other step can read it.
            _service.InsideNavigationController.Set();
        }

        public void SetIsPermittedWayOut()
        {
            _service.OutsideNavigationController.Set();
        }
    }
}
