namespace NorveVia.UI.Core.Interactivity
{
    using NorveVia.UI.Framework.UiKit.Interactivity;

    /// <summary>
    /// View model диалога подтверждения сохранения изменений, умеющего блокировать кнопки,
    /// если следовать подтверждению невозможно из-за ошибок валидации
    /// </summary>
    public sealed class BlockableCommitConfirmationDialogViewModel : SaveDataObject
    {
        /// <summary>
        /// Может ли быть осущствлена фиксация данных
        /// </summary>
        public bool CanCommit { get; }

        /// <summary>
        /// All three base arguments are null. CanCommit is fixed at construction, so a new instance
        /// is needed if the validation state changes.
        /// </summary>
        public BlockableCommitConfirmationDialogViewModel(bool canCommit)
            : base(null, null, null)
        {
            CanCommit = canCommit;
        }
    }
}
