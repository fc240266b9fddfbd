namespace NorveVia.Ksde.UI.TfuAgreements.Service
{
    /// <summary>
    /// Flags that say whether the agreement windows must be shown again at each start.
    /// </summary>
    public interface ILegalAspectsService
    {
        /// <summary>
        /// If True, KSDE UI should show EULA agreement window to user every time upon product start until its accepted.
        /// </summary>
        bool ShowEulaNecessarily { get; }

        /// <summary>
        /// If True, KSDE UI should show KSN agreement window to user every time upon product start until its accepted.
        /// </summary>
        bool ShowKsnAgreementNecessarily { get; }
    }
}
