/*
 * Holds a confirm callback and an optional cancel callback, plus a flag for uncommitted changes
 * that callers set after construction.
 */
using System;

using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    public sealed class CustomSkinsStatusConfirmation: ConfirmationObject
    {
        public CustomSkinsStatusConfirmation(
            Action onConfirmed,
            Action onCancelled = null)
            : base(
                  onConfirmed: onConfirmed,
                  onCancelled: onCancelled)
        {
        }

        public bool HasUnCommittedChanges { get; set; }
    }
}
