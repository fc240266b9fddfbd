namespace NorveVia.Kes.UI.Activation.Services
{
    /// <summary>
    /// The activation scenario under way; Unknown until one is started.
    /// </summary>
    public enum KesActivationScenarioType
    {
        Unknown,
        KeyActivation,
        CodeActivation,
        TrialActivation,
        BetaActivation,
        SubscriptionStatusUpdate,
    }
}
