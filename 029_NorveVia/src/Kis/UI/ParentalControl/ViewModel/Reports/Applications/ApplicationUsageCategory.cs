using System;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Applications
{
    /// <summary>
    /// A program category in the usage report's tree; the user preferences keep whether it was
    /// expanded.
    /// </summary>
    public class ApplicationUsageCategory : BaseViewModel
    {
        private bool _isExpanded;

        public Guid CategoryId { get; set; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }
    }
}
