/*
 * Confirmation payload for the uninstall, fix and ignore prompts of a list item, carrying only the
 * program name.
 */
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Common.Confirmations
{
    public class PupsConfirmation : ConfirmationObject
    {
        public PupsConfirmation(string pupsName)
        {
            Name = pupsName;
        }

        public string Name { get; }
    }
}
