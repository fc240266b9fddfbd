/*
 * Extends the profile event contract with a localized settings string.
 */
namespace NorveVia.UI.Platform.Reports.Model.Common
{
    public interface ILocalizedProfileSettingsEvent : ILocalizedProfileEvent
    {
        string Settings { get; }


    }

}
