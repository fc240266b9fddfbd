/*
 * Prints a document supplied as a single text string.
 */
namespace NorveVia.Setup.UI.Services.Printing
{
    public interface IDocumentPrinter
    {
        void Print(string text);
    }
}
