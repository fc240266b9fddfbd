/*
 * Treats a category as blocked when its id is in a list held by reference, so every edit lands in
 * the caller's list. SaveBlockedStatus changes the list only when the status differs. Example:
 * with {3}, the call (3, true) does nothing, (5, true) gives {3, 5}, and (3, false) then gives
 * {5}.
 */
using System.Collections.Generic;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings
{
    // Сделал класс, чтобы не дублировать логику работы со списком заблокированных категорий
    public class ContentCategoryStatusReaderWriter
    {
        private readonly IList<uint> _blockedCategories;

        public ContentCategoryStatusReaderWriter(IList<uint> blockedCategories)
        {
            _blockedCategories = blockedCategories;
        }

        public bool IsCategoryBlocked(uint value)
        {
            return _blockedCategories.Contains(value);
        }

        public void SaveBlockedStatus(uint categoryId, bool blocked)
        {
            if (blocked == _blockedCategories.Contains(categoryId))
                return;

            if (blocked)
            {
                _blockedCategories.Add(categoryId);
            }
            else
            {
                _blockedCategories.Remove(categoryId);
            }
        }
    }
}
