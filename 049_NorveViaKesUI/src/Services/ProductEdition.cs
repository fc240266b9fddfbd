/*
 * Names the three product editions that StandaloneConsole maps its stored edition text onto.
 */
#region Using Directives

#endregion

namespace NorveVia.Kes.UI.Services
{
    public enum ProductEdition
    {
        Kes,
        Kics,
        Kess
    }
}
