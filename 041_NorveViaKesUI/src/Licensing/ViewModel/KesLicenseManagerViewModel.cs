/*
 * Chooses between the activated page and the not-activated page and keeps the chosen one as
 * CurrentPage. A page is chosen as activated when the personal cloud reports PPU or the license
 * state has any license. Each page is built lazily at most once and then reused. Activate
 * subscribes to license-state changes and refreshes, Deactivate unsubscribes and clears the page.
 * Personal-cloud events are subscribed once, in the constructor, through a weak wrapper. The
 * support-mode flag read from the region context on each navigation is pushed to whichever page is
 * current.
 */
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;
using System;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
	public sealed class KesLicenseManagerViewModel : BaseViewModel, INavigationAware, IActivationAware
	{
		/// <summary>
		/// Key looked up in the region context dictionary during navigation.
		/// </summary>
		public const string IsSupportModeParameterName = "IsSupportMode";
		private bool _isSupportMode;

		private KesLicenseActionsAwareViewModel _currentPage;
		private readonly KesLicenseStateProvider _licenseStateProvider;
		private readonly IPersonalCloudStatusProvider _personalCloudStatusProvider;

		/// <summary>
		/// Each Lazy runs its factory once, so switching back and forth reuses the same page
		/// instances.
		/// </summary>
		private readonly Lazy<KesLicenseActionsAwareViewModel> _activatedPageFactory;
		private readonly Lazy<KesLicenseActionsAwareViewModel> _notActivatedPageFactory;
		private readonly PersonalCloudStatusEventsSubscription _personalCloudStatusEvents;

		public KesLicenseManagerViewModel(
			KesLicenseStateProvider licenseStateProvider,
			Func<KesProductActivatedPageViewModel> activatedPageFactory,
			Func<KesProductNotActivatedPageViewModel> notActivatedPageFactory,
			IPersonalCloudStatusProvider personalCloudStatusProvider,
			PersonalCloudStatusEventsSubscription personalCloudStatusEvents)
		{
			Guard.ArgumentIsNotNull(activatedPageFactory);
			Guard.ArgumentIsNotNull(notActivatedPageFactory);

			_licenseStateProvider = Guard.EnsureArgumentIsNotNull(licenseStateProvider);
			_personalCloudStatusProvider = Guard.EnsureArgumentIsNotNull(personalCloudStatusProvider);

			_personalCloudStatusEvents = Guard.EnsureArgumentIsNotNull(personalCloudStatusEvents);
			SubsribeEvents(personalCloudStatusEvents);

			_activatedPageFactory = new Lazy<KesLicenseActionsAwareViewModel>(activatedPageFactory);
			_notActivatedPageFactory = new Lazy<KesLicenseActionsAwareViewModel>(notActivatedPageFactory);
		}

		public KesLicenseActionsAwareViewModel CurrentPage
		{
			get => _currentPage;
			private set
			{
				// Skipping an identical value avoids deactivating and reactivating the same page
				// when a refresh picks the page already shown.
				if (_currentPage == value)
					return;

				// The old page is deactivated before the new one is activated, and setting null
				// only deactivates.
				_currentPage?.Deactivate();
				_currentPage = value;
				_currentPage?.Activate();
				RaisePropertyChanged(nameof(CurrentPage));
			}
		}

		public void OnNavigatedTo(NavigationContext navigationContext)
		{
			// навигационные параметры получаются при каждом посещении страницы
			var regionContext = (IDictionary<string, object>)navigationContext.NavigationService.Region.Context;
			// The stored flag changes only when the key is present; otherwise the previous value
			// is kept.
			if (regionContext != null && regionContext.ContainsKey(IsSupportModeParameterName))
			{
				_isSupportMode = (bool)regionContext.GetValueOrDefault(IsSupportModeParameterName, false);
			}

			// Before the first Activate there is no page yet; RefreshCurrentState applies the flag
			// when it assigns one.
			if (CurrentPage != null)
			{
				CurrentPage.IsSupportMode = _isSupportMode;
			}
		}

		public bool IsNavigationTarget(NavigationContext navigationContext)
		{
			return true;
		}

		public void OnNavigatedFrom(NavigationContext navigationContext)
		{
		}

		public void Activate()
		{
			_licenseStateProvider.Changed += OnLicenseStateChanged;
			RefreshCurrentState();
		}

		public void Deactivate()
		{
			_licenseStateProvider.Changed -= OnLicenseStateChanged;
			ClearCurrentState();
		}

		private void ClearCurrentState()
		{
			CurrentPage = null;
		}

		private void RefreshCurrentState(bool isPpu)
		{
			KesLicensingTracer.TraceInformation($"RefreshCurrentState. IsPpu: {isPpu}");

			// When isPpu is true, the license state is not queried at all.
			var hasAnyLicense = isPpu || _licenseStateProvider.GetLicenseState().HasAnyLicense();
			var pageFactory = hasAnyLicense ? _activatedPageFactory : _notActivatedPageFactory;
			var page = pageFactory.Value;
			page.IsSupportMode = _isSupportMode;
			CurrentPage = page;

			KesLicensingTracer.TraceInformation(hasAnyLicense ? "Shown activated page" : "Shown no license page");
		}

		private void RefreshCurrentState()
		{
			var isPpu = false;
			// isPpu starts false and is passed by ref for the provider to fill in.
			_personalCloudStatusProvider.GetPersonalCloudState(ref isPpu);
			RefreshCurrentState(isPpu);
		}

		private void OnLicenseStateChanged(object sender, EventArgs e)
		{
			InUiAsync(RefreshCurrentState);
		}

		private void PersonalCloudStatusChanged(bool isPpu)
		{
			// Uses the value carried by the event instead of querying the provider again.
			InUiAsync(() => RefreshCurrentState(isPpu));
		}

		private void SubsribeEvents(PersonalCloudStatusEventsSubscription personalCloudStatusEvents)
		{
			// The second argument gives the wrapper a way to detach itself from the event.
			personalCloudStatusEvents.OnPersonalCloudStateChangeEvent += WeakEventHandler.Wrap<PersonalCloudStatusEvents.OnPersonalCloudStateChangeHandler>(
				PersonalCloudStatusChanged,
				eh => personalCloudStatusEvents.OnPersonalCloudStateChangeEvent -= eh);
		}
	}
}
