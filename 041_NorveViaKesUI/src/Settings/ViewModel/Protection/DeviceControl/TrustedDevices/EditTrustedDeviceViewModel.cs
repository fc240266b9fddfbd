/*
 * Drives the screen for adding or editing one trusted device. The public constructor pulls a
 * commit callback and an optional existing device out of the navigation region parameters. A
 * missing device means a new entry, so an empty TrustedDeviceViewModel is built and the base is
 * told the item is new. The base receives the native object that the item view model edits in
 * place. The confirm state is re-evaluated whenever that view model changes, and OnConfirm hands a
 * deep copy of the result to the callback.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kes.UI.Services.Settings;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Common;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.Services;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.TrustedDevices
{
	public sealed class EditTrustedDeviceViewModel : ItemEditViewModel<TrustedDevice>
	{
		/// <summary>
		/// The caller must place the device and the commit callback in the region context under
		/// these keys, which are the member names "Item" and "Commit".
		/// </summary>
		public static readonly string ItemParameter = nameof(Item);
		public static readonly string CommitParameter = nameof(Commit);

		private readonly Action<TrustedDevice> _commit;

		public EditTrustedDeviceViewModel(
			[NotNull] RegionContextParametersRetriever retriever,
			[NotNull] IDevicesProvider devicesProvider,
			[NotNull] PrincipalsFactory principalsFactory,
			[NotNull] BackNavigationService backNavigationService) : this(
			retriever.ExtractParameter<Action<TrustedDevice>>(CommitParameter),
			retriever.ExtractParameter<TrustedDevice>(ItemParameter),
			devicesProvider,
			principalsFactory,
			backNavigationService)
		{
		}

		/// <summary>
		/// A null item selects the new-item path; the empty view model and the isNewItem flag both
		/// come from this one null check, so they agree.
		/// </summary>
		private EditTrustedDeviceViewModel(
			[NotNull] Action<TrustedDevice> commitAction,
			[CanBeNull] TrustedDevice item,
			[NotNull] IDevicesProvider devicesProvider,
			[NotNull] PrincipalsFactory principalsFactory,
			[NotNull] BackNavigationService backNavigationService) : this(
			commitAction,
			item == null ? new TrustedDeviceViewModel() : new TrustedDeviceViewModel(item), 
			item == null,
			devicesProvider,
			principalsFactory,
			backNavigationService)
		{
		}

		private EditTrustedDeviceViewModel(
			[NotNull] Action<TrustedDevice> commitAction,
			[NotNull] TrustedDeviceViewModel itemViewModel,
			bool 							  isNewItem,
			[NotNull] IDevicesProvider 		  devicesProvider,
			[NotNull] PrincipalsFactory 	  principalsFactory,
			[NotNull] BackNavigationService   backNavigationService) : base(
			itemViewModel.ToNativeDevice(), isNewItem, "DeviceControl", backNavigationService)
		{
			Guard.ArgumentIsNotNull(commitAction);
			Guard.ArgumentIsNotNull(itemViewModel);
			Guard.ArgumentIsNotNull(devicesProvider);
			Guard.ArgumentIsNotNull(principalsFactory);

			DevicesProvider = devicesProvider;
			ItemViewModel = itemViewModel;
			// Any edit to the device fields or principals can change IsValid, so the confirm state
			// is refreshed on every property change.
			ItemViewModel.PropertyChanged += (p, e) => RaiseCanConfirmChanged();
			ItemViewModel.DeviceChanged += () =>
			{
				if (ItemViewModel.SelectedDevice == null)
				{
					return;
				}

				// Default users are set only while creating; an existing entry keeps its
				// principals when its device changes.
				if (!IsNewItem)
				{
					return;
				}

				var principalsVm = ItemViewModel.Principals.Principals;
				// When HasFileSystem is true, an existing principal list is kept and Everyone is
				// added only to an empty one; otherwise the list is replaced by Everyone alone.
				if (ItemViewModel.HasFileSystem)
				{
					if (principalsVm.Count == 0)
					{
						principalsVm.Add(new PrincipalViewModel(principalsFactory.CreateEveryOne()));
					}
				}
				else
				{
					principalsVm.Clear();
					principalsVm.Add(new PrincipalViewModel(principalsFactory.CreateEveryOne()));
				}
			};
			_commit = commitAction;
		}

		public IDevicesProvider DevicesProvider { get; }
		public TrustedDeviceViewModel ItemViewModel { get; }

		protected override bool IsValidModel => ItemViewModel.IsValid();

		protected override TrustedDevice CloneItem(TrustedDevice source)
		{
			Guard.ArgumentIsNotNull(source);
			return source.DeepCopy();
		}

		protected override TrustedDevice CreateNewItem()
		{
			return new TrustedDevice();
		}

		protected override bool ItemsIsEquals(TrustedDevice x, TrustedDevice y)
		{
			return x.Equals(y);
		}

		protected override void OnConfirm()
		{
			// A copy is handed out so the device the callback stores does not share state with the
			// instance this screen keeps editing.
			_commit(Item.DeepCopy());
		}
	}
}
