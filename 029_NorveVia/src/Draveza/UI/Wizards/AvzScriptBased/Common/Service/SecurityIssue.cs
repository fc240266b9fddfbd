using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Enums.Wizards.Avz;

namespace NorveVia.Kis.UI.Wizards.AvzScriptBased.Common.Service
{
    /// <summary>
    /// Описывает проблему с безопасностью.
    /// </summary>
    public sealed class SecurityIssue : BaseViewModel
    {
        private bool _isSelected;

        /// <summary>
        /// Скрипт.
        /// </summary>
        public string Script { get; set; }

        /// <summary>
        /// Серьезность проблемы.
        /// </summary>
        public SecurityIssueSeverity Severity { get; set; }

        /// <summary>
        /// Признак, что проблема выбрана для устранения.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                // Notifies on every set, even when the value is unchanged, so ResetIssues raises a
                // change for each issue.
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }
    }
}
