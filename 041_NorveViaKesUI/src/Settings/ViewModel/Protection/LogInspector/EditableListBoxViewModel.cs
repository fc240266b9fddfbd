/*
 * Holds an editable list of strings for a list box. Text typed into NewItem is validated on every
 * change, AddItem appends it when it is valid and not yet present, and DeleteItem removes the
 * given entry. IsUnlocked is fixed from the isLocked argument at construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public sealed class EditableListBoxViewModel : BaseViewModel
    {
        public EditableListBoxViewModel(IEnumerable<string> items, Func<string, bool> validator, bool isLocked)
        {
            Items = new ObservableCollection<string>(items);
            _validator = validator;
            AddItem = new DelegateCommand(() =>
            {
                // A null, duplicate or invalid entry is ignored, and duplicates are found with
                // default string equality, so case counts. NewItem is not cleared after adding.
                if (_newItem is not null && !Items.Contains(_newItem) && !IsInvalid)
                {
                    Items.Add(_newItem);
                }
            });
            // An argument that is not a string becomes null through the as cast.
            DeleteItem = new DelegateCommand<object>((object item) => { Items.Remove(item as string); });
            IsUnlocked = !isLocked;
        }

        public ICommand AddItem { get; }
        public ICommand DeleteItem { get; }
        public ObservableCollection<string> Items { get; }

        public string NewItem
        {
            get => _newItem!;

            set
            {
                // IsInvalid is true only when the validator returns false, so with no validator
                // every value is valid. The check runs before the value is stored.
                IsInvalid = _validator?.Invoke(value) == false;
                SetProperty(ref _newItem, value);
            }
        }

        public bool IsInvalid
        {
            get => _isInvalid;
            set => SetProperty(ref _isInvalid, value);
        }

        public bool IsUnlocked { get; }
        private string? _newItem = default;
        private readonly Func<string, bool>? _validator;
        private bool _isInvalid;
    }
}
