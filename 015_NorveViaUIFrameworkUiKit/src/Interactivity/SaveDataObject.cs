using System;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// An interaction that asks whether to save changes; the view sets <see cref="Decision"/>, and when the
    /// interaction is handled the action given for that decision runs (save, discard or cancel; each may be null).
    /// Until a decision is set it stands at Cancel.
    /// </summary>
    public class SaveDataObject : InteractionObject
    {
        private readonly Action _onSave;
        private readonly Action _onDiscard;
        private readonly Action _onCancel;
        private SaveDataDecision _decision = SaveDataDecision.Cancel;

        public SaveDataObject()
            : this(null, null, null)
        {
        }

        public SaveDataObject(Action onSave, Action onDiscard, Action onCancel)
        {
            _onSave = onSave;
            _onDiscard = onDiscard;
            _onCancel = onCancel;
        }

        public SaveDataDecision Decision
        {
            get => _decision;
            set
            {
                _decision = value;
                RaisePropertyChanged(nameof(Decision));
            }
        }

        internal override void OnDecision()
        {
            switch (Decision)
            {
                case SaveDataDecision.Yes:
                    _onSave?.Invoke();
                    break;
                case SaveDataDecision.No:
                    _onDiscard?.Invoke();
                    break;
                default:
                    _onCancel?.Invoke();
                    break;
            }
        }
    }
}
