/*
 * Defines the localized text fields shared by profile report events: name, application, user,
 * component, result, decision reason and error.
 */
namespace NorveVia.UI.Platform.Reports.Model.Common
{
    public interface ILocalizedProfileEvent
    {


        string Name { get; }

        string ApplicationName { get; }

        string ApplicationPath { get; }

        string User { get; }

        string UserType { get; }

        string Component { get; }

        string Result { get; }

        string DecisionReason { get; }

        string Error { get; }

    }

}
