using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// An interaction that the user confirms or dismisses; the actions given to it run on that decision.
    /// </summary>
    public class ConfirmationObject : InteractionObject
    {
        private readonly Action _onConfirmed;
        private readonly Action _onCancelled;

        public ConfirmationObject()
            : this(null, null)
        {
        }

        public ConfirmationObject(Action onConfirmed)
            : this(onConfirmed, null)
        {
        }

        public ConfirmationObject(Action onConfirmed, Action onCancelled)
        {
            _onConfirmed = onConfirmed;
            _onCancelled = onCancelled;
            ConfirmCommand = new DelegateCommand(OnConfirmed, CanConfirm);
        }

        /// <summary>
        /// Confirms the interaction, when <see cref="CanConfirm"/> allows it.
        /// </summary>
        public DelegateCommand ConfirmCommand { get; }

        /// <summary>
        /// Whether the user confirmed; an action that shows the interaction sets it before handling it.
        /// </summary>
        public bool IsConfirmed { get; set; }

        /// <summary>
        /// Confirms and ends the interaction.
        /// </summary>
        public void Confirm()
        {
            IsConfirmed = true;
            Handle();
        }

        /// <summary>
        /// What the confirm command does; by default it confirms at once.
        /// </summary>
        protected virtual void OnConfirmed() => Confirm();

        protected virtual bool CanConfirm() => true;

        internal override void OnDecision()
        {
            if (IsConfirmed)
            {
                _onConfirmed?.Invoke();
            }
            else
            {
                _onCancelled?.Invoke();
            }
        }
    }
}
