using System;

namespace NorveVia.UI.Framework.UiKit.Interactivity
{
    /// <summary>
    /// Request for a save-changes question (<see cref="SaveDataObject"/>): when the user decides, the action for
    /// the decision runs (save on Yes, discard on No, cancel otherwise; each may be null).
    /// </summary>
    public class SaveDataRequest : InteractionRequest<SaveDataObject>
    {
        public void Raise(Action onSave, Action onDiscard) => Raise(new SaveDataObject(), onSave, onDiscard, null);

        public void Raise(SaveDataObject saveDataObject, Action onSave, Action onDiscard, Action onCancel = null)
        {
            if (saveDataObject == null)
            {
                throw new ArgumentNullException(nameof(saveDataObject));
            }

            Raise(saveDataObject, () =>
            {
                switch (saveDataObject.Decision)
                {
                    case SaveDataDecision.Yes:
                        onSave?.Invoke();
                        break;
                    case SaveDataDecision.No:
                        onDiscard?.Invoke();
                        break;
                    default:
                        onCancel?.Invoke();
                        break;
                }
            });
        }
    }
}
