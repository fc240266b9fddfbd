namespace NorveVia.UI.Platform.Services.ErrorReporting
{
    /// <summary>
    /// What the user wrote in a beta feedback report: the title, the kind of problem (its name) and
    /// the description, which BetaFeedbackReportingService puts into the native settings.
    /// </summary>
    public sealed class BetaFeedbackData
    {
        public string ProblemTitle { get; set; }

        public string ProblemType { get; set; }

        public string ProblemDescription { get; set; }
    }
}
