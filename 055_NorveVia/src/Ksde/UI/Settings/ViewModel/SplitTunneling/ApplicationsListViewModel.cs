/*
 * Builds the split-tunneling application list from the current VPN client settings, creating one
 * item view model per entry through the factory. Deleting an item rebuilds the list without that
 * path and then records the removal through Configure. Notices are relayed to the view: any item
 * property change, such as toggling Enabled, raises HasUncommitedChanges, which reads
 * _settings.HasChanges. Collection changes raise IsEmpty.
 */
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling
{
	public class ApplicationsListViewModel : BaseViewModel
	{
		private readonly ICommitableConfigurableValue<VpnClientSettings> _settings;
		private readonly SplitTunnelingViewModelsFactory _splitTunnelingViewModelsFactory;

		public ApplicationsListViewModel(
			ICommitableConfigurableValue<VpnClientSettings> settings,
			SplitTunnelingViewModelsFactory splitTunnelingViewModelsFactory) : base(TraceComponents.SplitTunneling)
		{
			Guard.ArgumentIsNotNull(settings);
			Guard.ArgumentIsNotNull(splitTunnelingViewModelsFactory);
			_settings = settings;
			_splitTunnelingViewModelsFactory = splitTunnelingViewModelsFactory;

			DeleteCommand = new RelayCommand<object>((item) =>
			{
				var applicationPath = ((ApplicationItemViewModel)item).ExecutablePath;
				Tracer.TraceInformation($"Remove item: {applicationPath}");
				// The list is rebuilt from the settings before the removal is configured, so the
				// deleted path is passed in to leave it out.
				UpdateItems(applicationPath);
				_settings.Configure(s => s.SplitTunnelingSettings.Value.RemoveApplication(applicationPath));
			});
			UpdateItems();
		}
		public ObservableCollection<ApplicationItemViewModel> Items { get; set; }
		public bool IsEmpty => !Items.Any();

		public bool HasUncommitedChanges => _settings.HasChanges;

		public ICommand DeleteCommand { get; set; }

		private void UpdateItems(string excludedPath = null)
		{
			// Unhooks the old collection and items so that discarded view models stop raising
			// notices on this list. This is skipped on the constructor's first call, when Items is
			// still null.
			if (Items != null)
			{
				Items.CollectionChanged -= OnItemsChanged;
				foreach (var item in Items)
				{
					item.PropertyChanged -= OnPropertyChanged;
				}
			}
			// A null or empty excludedPath keeps every entry; otherwise only entries whose path
			// differs exactly from it are kept.
			Items = new ObservableCollection<ApplicationItemViewModel>(_settings.Value.SplitTunnelingSettings.Value.GetApplicationSettings().
				Where(app => string.IsNullOrEmpty(excludedPath) || (app.Path != excludedPath)).
				Select((app) =>
				{
					var applicationVm = _splitTunnelingViewModelsFactory.CreateApplicationItemViewModel(app);
					applicationVm.PropertyChanged += OnPropertyChanged;
					return applicationVm;
				}));
			Items.CollectionChanged += OnItemsChanged;
			// Items is replaced rather than edited, so every property is announced as changed.
			RaiseAllPropertiesChanged();
		}

		private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			RaisePropertyChanged(nameof(IsEmpty));
		}

		private void OnPropertyChanged(object o, PropertyChangedEventArgs args)
		{
			RaisePropertyChanged(nameof(HasUncommitedChanges));
		}
	}
}
