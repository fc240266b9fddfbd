using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
	/// <summary>
	/// Editor over an <see cref="EditableSettingsList{T}"/>: one item at a time is added or edited through a holder
	/// <typeparamref name="THolder"/> made by the holder factory, and <see cref="Commit"/> writes it back to the list and
	/// applies the settings.
	/// </summary>
	/// <typeparam name="TItem">Element of the settings list.</typeparam>
	/// <typeparam name="THolder">Editable form of the element that the dialog shows.</typeparam>
	public abstract class EditableSettingsListViewModel<TItem, THolder> : BaseViewModel
		where TItem : PragueStruct
		where THolder : class
	{
		protected readonly EditableSettingsList<TItem> _settingsList;
		private readonly Func<TItem, THolder> _holderFactory;
		private ListEditionState _dialogMode;
		private THolder _editableItem;
		private TItem _editedItem;
		private TItem _originalItem;

		protected EditableSettingsListViewModel(EditableSettingsList<TItem> settingsList, Func<TItem, THolder> holderFactory)
		{
			_settingsList = Guard.EnsureArgumentIsNotNull(settingsList, nameof(settingsList));
			_holderFactory = Guard.EnsureArgumentIsNotNull(holderFactory, nameof(holderFactory));
			_settingsList.ItemsRecreated += (sender, args) => RaisePropertyChanged(nameof(Items));
		}

		public ObservableCollection<TItem> Items => _settingsList.Items;

		public THolder EditableItem
		{
			get => _editableItem;
			private set
			{
				_editableItem = value;
				RaisePropertyChanged();
			}
		}

		public virtual ListEditionState DialogMode
		{
			get => _dialogMode;
			set
			{
				_dialogMode = value;
				RaisePropertyChanged(nameof(DialogMode));
			}
		}

		/// <summary>
		/// Opens the dialog on a new item; it joins the list only on <see cref="Commit"/>.
		/// </summary>
		protected void StartAddingItem(Func<TItem> createItem)
		{
			Guard.ArgumentIsNotNull(createItem, nameof(createItem));
			StartEditing(null, createItem(), ListEditionState.Add);
		}

		/// <summary>
		/// Opens the dialog on a copy of <paramref name="item"/>, so the list keeps the item unchanged until
		/// <see cref="Commit"/>.
		/// </summary>
		protected void StartEditingItem(TItem item)
		{
			Guard.ArgumentIsNotNull(item, nameof(item));
			StartEditing(item, (TItem)item.DeepCopyStruct(), ListEditionState.Edit);
		}

		protected abstract bool AreDuplicates(TItem item1, TItem item2);

		protected abstract bool IsCommitAllow(THolder editedItem);

		/// <summary>
		/// Puts the edited item in the place of the item it was made from (or at the end, when added); other items
		/// that duplicate it are replaced by it. The settings are applied and the dialog returns to the list.
		/// </summary>
		protected virtual void Commit()
		{
			if (_editedItem == null)
				return;

			var duplicates = Items.Where(item => !ReferenceEquals(item, _originalItem) && AreDuplicates(item, _editedItem)).ToList();
			foreach (var duplicate in duplicates)
			{
				Items.Remove(duplicate);
			}

			var index = _originalItem == null ? -1 : Items.IndexOf(_originalItem);
			if (index >= 0)
			{
				Items[index] = _editedItem;
			}
			else
			{
				Items.Add(_editedItem);
			}

			_settingsList.ApplyChanges();
			StartEditing(null, null, ListEditionState.List);
		}

		private void StartEditing(TItem originalItem, TItem editedItem, ListEditionState dialogMode)
		{
			_originalItem = originalItem;
			_editedItem = editedItem;
			EditableItem = editedItem == null ? null : _holderFactory(editedItem);
			DialogMode = dialogMode;
		}
	}
}
