using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes
{
    /// <summary>
    /// Kinds of display used for items that can be restored from backup.
    /// </summary>
    [SuppressMessage("ReSharper", "StringLiteralTypo")]
    public enum DisplayTypeKind
    {
        /// <summary>
        /// Only member, so every display type currently resolves to this.
        /// </summary>
        [SuppressMessage("ReSharper", "IdentifierTypo")]
        Default
    }
}
