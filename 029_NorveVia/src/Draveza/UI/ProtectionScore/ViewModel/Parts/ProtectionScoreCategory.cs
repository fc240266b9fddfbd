/*
 * Checkable entry for one problem category that reports changes of IsChecked to a callback
 * supplied by its owner.
 */
using NorveVia.UI.Framework.Mvvm;
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ProtectionScore.ViewModel.Parts
{
    public sealed class ProtectionScoreCategory : BaseViewModel
    {
        #region Private fields
        private bool                    _isChecked;
        private readonly Action<ProtectionScoreCategory> _onChanged;
        #endregion

        #region Constructors
        public ProtectionScoreCategory(Platform.NativeInterop.Eka.Bl.ProtectionScore.ProblemCategory category, 
                                       bool               isChecked,
                                       Action<ProtectionScoreCategory> onChangedCallback)
        {
            Category    = category;
            // The initial value goes straight into the field, so building the object does not call
            // the callback.
            _isChecked  = isChecked;
            // The callback is required; a null callback is rejected at construction.
            _onChanged  = onChangedCallback.EnsureArgumentIsNotNull(nameof(onChangedCallback));
        }
        #endregion

        #region Public properties
        public Platform.NativeInterop.Eka.Bl.ProtectionScore.ProblemCategory Category { get; }

        public bool IsChecked
        {
            get => _isChecked;
            set 
            {
                // The callback is handed to SetProperty with the new value. It receives this
                // instance, so one owner handler can serve every category.
                SetProperty(ref _isChecked, value, () => _onChanged.Invoke(this));
            }
        }
        #endregion
    }
}
