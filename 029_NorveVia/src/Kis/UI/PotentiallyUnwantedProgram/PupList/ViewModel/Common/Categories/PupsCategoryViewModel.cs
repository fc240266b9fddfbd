/*
 * Wraps one PupsCategoryInfo so a list item can show it. The constructor rejects a null info
 * through the guard, and the info can only be read after that.
 */
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Common.Categories
{
    public class PupsCategoryViewModel : BaseViewModel
    {
        private readonly PupsCategoryInfo _categoryInfo;

        public PupsCategoryViewModel(PupsCategoryInfo categoryInfo)
        {
            Guard.ArgumentIsNotNull(categoryInfo);

            _categoryInfo = categoryInfo;
        }

        public PupsCategoryInfo CategoryInfo => _categoryInfo;
    }
}
