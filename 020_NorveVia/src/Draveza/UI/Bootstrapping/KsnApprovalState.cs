namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Describes KSN approval status.
    /// </summary>
    public enum KsnApprovalState
    {
        /// <summary>
        /// KSN approved.
        /// </summary>
        KsnApproved,

        /// <summary>
        /// KSN needs approval after patch update.
        /// </summary>
        NeedApprovalAfterPatchUpdate,

        /// <summary>
        /// KSN needs approval after initial installing.
        /// </summary>
        NeedApprovalAfterInitialInstall,

        /// <summary>
        /// No KSN approval is needed now (the KES agreement manager's answer); no value given: the next free value.
        /// </summary>
        NotApproved
    }
}
