using System.IO;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Localization.DesignModeSupport;

/// <summary>
/// Persistent storage of string values. Keeps only single string value in file specified with <see cref="_filename"/>.  
/// </summary>
internal class StringPersistentStorage
{
    /// <summary>
    /// This is a file name under the per-user ApplicationData folder, not a full path.
    /// </summary>
    private readonly string _filename;

    /// <summary>
    /// Initializes a new instance of the <see cref="StringPersistentStorage"/>.
    /// </summary>
    /// <param name="fileName">File name to use to save string value.</param>
    public StringPersistentStorage(string fileName)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(fileName, "fileName must not be null or white space");

        _filename = fileName;
    }

    public string Value
    {
        get
        {
            string filePath = GetFilePath();

            if (!File.Exists(filePath))
            {
                return string.Empty;
            }

            // Only the first line is returned. A value that contains line breaks is truncated on
            // read, and an empty file yields null, not an empty string.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            using (StreamReader reader = new StreamReader(fs))
            {
                return reader.ReadLine();
            }
        }
        set
        {
            string filePath = GetFilePath();
            
            // Creates the storage folder on the first write. FileMode.Create then overwrites the
            // previous value.
            Directory.CreateDirectory(Path.GetDirectoryName(filePath) ?? string.Empty);

            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            using (StreamWriter writer = new StreamWriter(fs))
            {
                writer.WriteLine(value);
            }
        }
    }

    private string GetFilePath() => LongPath.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "NorveVia.UI.Core.Localization", _filename);
}
