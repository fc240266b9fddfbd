using System;
using System.IO;

namespace NorveVia.Kis.UI.Services.ApplicationControl
{
    /// <summary>
    /// Tells whether an application belongs to the product: its path lies in the folder the product's
    /// UI runs from.
    /// </summary>
    public sealed class ProductApplicationRecognizer
    {
        private readonly string _productFolder;

        public ProductApplicationRecognizer()
        {
            _productFolder = Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory) + Path.DirectorySeparatorChar;
        }

        public bool IsProductApplication(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            return path.StartsWith(_productFolder, StringComparison.OrdinalIgnoreCase);
        }
    }
}
