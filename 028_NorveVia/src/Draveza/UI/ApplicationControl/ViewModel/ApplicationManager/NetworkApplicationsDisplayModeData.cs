using System.Collections.ObjectModel;
using System.Security.Cryptography;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager
{
    /// <summary>
    /// Pairs a copy of the full program tree with the subset that has network access. Rebuilding
    /// the subset leaves the original copy as it was.
    /// </summary>
    public class NetworkApplicationsDisplayModeData
    {
        /// <summary>
        /// Копия исходного списка программ (дерева программ)
        /// </summary>
        public ObservableCollection<ApplicationViewModel> OriginalApplicationTree
        {
            get;
            set;
        }

        /// <summary>
        /// Список программ с функционалом сетевого доступа
        /// </summary>
        public ObservableCollection<ApplicationViewModel> NetworkApplicationTree
        {
            get;
            set;
        }        
    }
}
