/*
 * Abstract base for dashboard action tiles. The constructor wraps the subclass's PrimaryAction in
 * a DelegateCommand and exposes it as Command. IsEnabled raises a change notification on every
 * set. Activate and Deactivate are empty hooks that subclasses may override.
 */
using System.Windows.Input;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel
{
    public abstract class ActionTileViewModel : BaseViewModel, IActivationAware
    {
        private bool _isEnabled;

        protected ActionTileViewModel() : base(new ComponentTracerParameters(nameof(ActionTiles)))
        {
            Command = new DelegateCommand(PrimaryAction);
        }

        protected abstract void PrimaryAction();

        public virtual bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                // The notification is raised even when the new value equals the old one.
                RaisePropertyChanged(nameof(IsEnabled));
            }
        }

        public ICommand Command { get; }

        public virtual void Activate() {}

        public virtual void Deactivate() {}

        public override string ToString() => $"{GetType().Name}#{GetHashCode()}";
    }
}
