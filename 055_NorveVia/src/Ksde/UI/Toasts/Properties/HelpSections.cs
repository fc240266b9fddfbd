namespace NorveVia.Ksde.UI.Toasts.Properties
{
    /// <summary>
    /// The help topic keys toasts pass to the OpenHelp action (HelpInfo maps a key to its topic id through the
    /// "Help" scope); each holds its own name.
    /// </summary>
    public static class HelpSections
    {
        public const string KillSwitch = nameof(KillSwitch);
    }
}
