// Stand-in for the Lottie renderer's named animation source: written from this project's callers.
using System.IO;

namespace NorveVia.Lottie
{
    /// <summary>
    /// An animation's data with the resource name it was read under (AnimationFileExtension makes one). The renderer
    /// that would read them is not here, so this stand-in keeps neither.
    /// </summary>
    public sealed class NamedStream
    {
        public NamedStream(Stream stream, string name)
        {
        }
    }
}
