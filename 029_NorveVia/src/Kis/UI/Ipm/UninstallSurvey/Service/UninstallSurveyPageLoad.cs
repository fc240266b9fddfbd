/*
 * Holds the survey, question and displayed answer order reported on page load.
 */
namespace NorveVia.Kis.UI.Ipm.UninstallSurvey.Service;

public sealed record UninstallSurveyPageLoad
{
    public ulong SurveyId { get; init; }

    public ulong QuestionId { get; init; }

    public ulong[] AnswerIdsOrder { get; init; }
}
