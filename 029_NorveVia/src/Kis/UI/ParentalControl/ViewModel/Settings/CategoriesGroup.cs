/*
 * Gathers the content categories of one enum type into a view model with a group-wide blocked
 * switch. Each ContentCategory item is seeded from the blocked-id list, and after it is added it
 * writes its IsBlocked changes back to that list through ContentCategoryStatusReaderWriter and
 * then calls the SaveChanges delegate. Setting the group's IsBlocked changes all of its items but
 * saves only once, at the end.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings
{
    public class CategoriesGroup<T> : BaseViewModel
        where T : struct
    {
        private readonly SaveChanges _saveChangesFunc;
        private readonly ContentCategoryStatusReaderWriter _blockedCategories;
        private bool _batchUpdate = false;

        public delegate void SaveChanges();

        public CategoriesGroup(IList<uint> blockedCategories, SaveChanges saveChanges)
        {
            // The struct constraint admits any value type, so the enum requirement is checked at
            // run time.
            Guard.Argument(typeof(T).IsEnum);
            
            _blockedCategories = new ContentCategoryStatusReaderWriter(blockedCategories);
            _saveChangesFunc = saveChanges;

            Categories = new ObservableCollection<ContentCategory<T>>();
        }

        public ObservableCollection<ContentCategory<T>> Categories { get; private set; }

        public bool IsBlocked
        {
            // With no categories, All returns true, so an empty group reads as blocked.
            get => Categories.All(category => category.IsBlocked);
            set
            {
                // Сохранение каждой категории в отдельности может работать медленно в
                // зависимости от выбранного типа хранилища
                _batchUpdate = true;

                // Each assignment still fires the item's handler, which updates the list; only the
                // save is held back. Example: three items set to true give three list updates and
                // a single save.
                foreach (var category in Categories)
                {
                    category.IsBlocked = value;
                }

                _batchUpdate = false;
                _saveChangesFunc();
            }
        }

        public void AddCategory(T contentCategory)
        {
            // IsBlocked is set in the initializer, before the handler is attached below, so
            // seeding the value from the list does not trigger a save.
            var itemCategory = new ContentCategory<T>(contentCategory)
            {
                IsBlocked = _blockedCategories.IsCategoryBlocked((uint)(object)contentCategory)
            };

            itemCategory.PropertyChanged += OnPropertyChanged;

            Categories.Add(itemCategory);
        }

        public void AddCategories(IEnumerable<T> contentCategories)
        {
            foreach (var category in contentCategories)
            {
                AddCategory(category);
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (sender is ContentCategory<T> category)
            {
                // Runs for any property change of the item; the writer ignores a status that the
                // list already reflects.
                _blockedCategories.SaveBlockedStatus((uint)(object)category.Value, category.IsBlocked);
                if(!_batchUpdate)
                    _saveChangesFunc();
            }

            // Any item change may flip the group's all-blocked value, so IsBlocked is always
            // re-announced.
            RaisePropertyChanged(nameof(IsBlocked));
        }
    }
}
