using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel
{
    /// <summary>
    /// One selectable symptom. Selecting it notifies the owner, which then clears the other
    /// symptoms.
    /// </summary>
    public class SafeBankingFeedbackSymptom : BaseViewModel
    {
        /// <summary>
        /// Unique symptom identifier.
        /// </summary>
        public string Id { get; private set; }

        private bool _isSelected;

        /// <summary>
        /// Flag indicating whether the symptom has been selected or not.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                // The field is set before the callback, so the owner already sees this item as
                // selected. The callback fires only on selection, so clearing other items does not
                // call back into the owner.
                _isSelected = value;
                if (value)
                {
                    _onSelected.Invoke(Id);
                }

                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// SafeBankingFeedbackSymptom class constructor.
        /// </summary>
        /// <param name="id">Unique symptom identifier.</param>
        /// <param name="onSelected">Symptom selection callback.</param>
        public SafeBankingFeedbackSymptom(string id, Action<string> onSelected)
        {
            // An empty id is rejected, because an empty string is what the sent feedback uses for
            // "no symptom".
            Guard.ArgumentIsNotNullOrEmpty(id);
            Guard.ArgumentIsNotNull(onSelected);

            Id = id;
            _onSelected = onSelected;
        }

        private readonly Action<string> _onSelected;
    }
}
