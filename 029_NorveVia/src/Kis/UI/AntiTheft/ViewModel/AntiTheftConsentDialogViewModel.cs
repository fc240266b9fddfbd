/*
 * Adds no members of its own: the dialog's behaviour is inherited from ConfirmationObject, and the
 * attribute tags it for UI event statistics.
 */
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.AntiTheft.ViewModel
{
    [UiEventStatistics]
    public sealed class AntiTheftConsentDialogViewModel : ConfirmationObject
    {
    }
}
