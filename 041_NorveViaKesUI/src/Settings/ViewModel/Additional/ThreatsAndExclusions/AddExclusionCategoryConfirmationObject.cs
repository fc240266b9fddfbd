/*
 * Backs a dialog for adding or renaming an exclusion category, rejecting names that match an
 * existing category regardless of case. Each change to the name recomputes validity, refreshes the
 * confirm command and notifies the error binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Models;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;


namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public sealed class AddExclusionCategoryConfirmationObject : ConfirmationObject
    {
        private readonly HashSet<string> _existingCategories;
        private string _categoryName;
        private bool _isCategoryNameValid;

        public AddExclusionCategoryConfirmationObject(IEnumerable<string> existingCategories, string editCategoryName = "")
        {
            // Ignoring case means a set holding "Tools" rejects "tools".
            _existingCategories = existingCategories.EnsureIsNotNull(nameof(existingCategories)).ToHashSet(StringComparer.OrdinalIgnoreCase);
            if (editCategoryName.IsNotNullOrWhiteSpace())
            {
                IsEditing = true;
                // Dropping the edited name lets the unchanged name pass as valid.
                _existingCategories.Remove(editCategoryName);
                CategoryName = editCategoryName;
            }
        }

        public string CategoryName
        {
            get => _categoryName;
            set => SetProperty(ref _categoryName, value, () =>
            {
                // The flag starts false, so confirming stays disabled until a name is set.
                _isCategoryNameValid = !_existingCategories.Contains(value);
                ((BaseCommand)ConfirmCommand).RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(IsCategoryNameValidOrEmpty));
            });
        }

        public bool IsCategoryNameValidOrEmpty
        {
            // Empty input counts as valid here so no error shows before typing.
            get => _isCategoryNameValid || string.IsNullOrEmpty(CategoryName);
        }

        public bool IsEditing { get; }

        /// <summary>
        /// A whitespace-only name can pass the duplicate check but is still refused here.
        /// </summary>
        protected override bool CanConfirm() => _isCategoryNameValid && CategoryName.IsNotNullOrWhiteSpace();
    }
}
