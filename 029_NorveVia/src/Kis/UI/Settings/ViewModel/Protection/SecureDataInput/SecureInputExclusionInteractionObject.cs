using System;

using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.UI.Core.Controls;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput
{
    /// <summary>
    /// Сущность для создания/редактирования итема в списке управления
    /// безопасным вводом.
    /// </summary>
    public class SecureInputExclusionInteractionObject: NorveVia.Kis.UI.Settings.Common.CommitableInteractionObject
    {
        private readonly Action<SecureInputExclusionItem> _commitAction;
        private readonly SecureInputExclusionItem _originalExclusion;
        private readonly Func<SecureInputExclusionItem> _secureInputExclusionItemFactory;

        /// <summary>
        /// Инициализирует интерактивный объект. Если необходимо отредактировать
        /// исключение - передайте уже существующее исключение.
        /// Если необходимо создать новое, передайте экземпляр исключения с
        /// пустым адресом.
        /// </summary>
        /// <param name="isSecureKeyboardExclusion">
        /// Указывает, является ли создаваемое исключение исключением для безопасной клавиатуры,
        /// или для безопасного ввода.
        /// </param>
        /// <param name="exclusionItem">для нового - пустое</param>
        /// <param name="commitAction">действие по подтверждению ввода, результат - для добавления</param>
        public SecureInputExclusionInteractionObject(
            bool isSecureKeyboardExclusion,
            SecureInputExclusionItem? exclusionItem,
            Action<SecureInputExclusionItem> commitAction,
            Func<SecureInputExclusionItem> secureInputExclusionItemFactory)
        {
            _commitAction = Guard.EnsureArgumentIsNotNull(commitAction);
            _secureInputExclusionItemFactory = Guard.EnsureArgumentIsNotNull(secureInputExclusionItemFactory);
            IsSecureKeyboardExclusion = isSecureKeyboardExclusion;

            if (exclusionItem == null)
            {
                // Only a null item counts as new; an item passed in is always treated as an edit.
                IsNewExclusion = true;
                exclusionItem = MakeNewExclusion();
            }

            _originalExclusion = exclusionItem;
            // Edits go to a copy so the original stays unchanged for the CanCommit comparison and
            // is untouched if the dialog is cancelled.
            Exclusion = (SecureInputExclusionItem)_originalExclusion.Clone();
            // Any property change on the copy makes the commit availability be re-evaluated.
            Exclusion.PropertyChanged += (_, __) => RaiseCanCommitChanged();
        }

        /// <summary> Указывает, является ли создаваемое исключение исключением для безопасной клавиатуры, или для безопасного ввода. </summary>
        public bool IsSecureKeyboardExclusion {get; }

        /// <summary> Указывает, является ли создаваемое исключение новым. </summary>
        public bool IsNewExclusion {get; }

        /// <summary> Новое, или отредактированное исключение. </summary>
        public SecureInputExclusionItem Exclusion { get; }

        /// <inheritdoc />
        protected override bool CanCommit => Exclusion.IsValid() && !Exclusion.Equals(_originalExclusion);

        /// <inheritdoc />
        protected override void OnCommit()
        {
            // A fresh copy is passed on so that further edits in this dialog cannot alter the
            // committed item.
            _commitAction((SecureInputExclusionItem)Exclusion.Clone());
        }

        /// <summary>
        /// The result equals itself after cloning, so a new item can be committed only after a
        /// change that also makes its address valid.
        /// </summary>
        private SecureInputExclusionItem MakeNewExclusion()
        {
            var exclusion = _secureInputExclusionItemFactory();

            // The timestamp is set only here, for new items; edited items keep theirs because
            // Equals compares it.
            exclusion.CreationDateTime = DateTime.Now;
            exclusion.SettingsType = IsSecureKeyboardExclusion
                ? SecureInputSettingsType.HardwareAssisted
                : SecureInputSettingsType.VirtualKeyboard;

            return exclusion;
        }
    }
}
