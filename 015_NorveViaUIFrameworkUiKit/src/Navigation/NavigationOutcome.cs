namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// Describes the final result of a navigation operation.
    /// </summary>
    public enum NavigationOutcome
    {
        /// <summary>The navigation succeeded.</summary>
        Success,

        /// <summary>The navigation was cancelled.</summary>
        Cancelled,

        /// <summary>The navigation failed.</summary>
        Failed,

        /// <summary>No work was performed.</summary>
        NoOp
    }
}
