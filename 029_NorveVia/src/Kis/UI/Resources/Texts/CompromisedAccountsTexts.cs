namespace NorveVia.Kis.UI.Resources.Texts
{
    /// <summary>
    /// The compromised-accounts string table. The recent-login overview names it in a using alias
    /// and reads no entry of it, so it holds none here.
    /// </summary>
    internal static class CompromisedAccountsTexts
    {
    }
}
