/*
 * Exposes whether the console runs standalone and which edition it is, both read-only.
 */
#region Using Directives

#endregion

namespace NorveVia.Kes.UI.Services.StandaloneUI
{
    public interface IStandaloneConsole
    {
        bool IsStandaloneConsole { get; }

        ProductEdition ProductEdition { get; }
    }
}
