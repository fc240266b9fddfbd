/*
 * Gives SHA-256 results as strings for a file or a string; assureDisableWow64FsRedirection
 * defaults to true.
 */
namespace NorveVia.UI.Core.Cryptography;

public interface ISha256Provider
{
    string FromFile(string filePath, bool assureDisableWow64FsRedirection = true);
    string FromString(string data);
}
