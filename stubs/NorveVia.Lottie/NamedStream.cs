// Stand-in for the Lottie renderer's named animation source: written from this project's callers.
using System.IO;

namespace NorveVia.Lottie
{
    /// <summary>
    /// An animation's data with the resource name it was read under (AnimationFileExtension hands one to a view).
    /// </summary>
    public sealed class NamedStream
    {
        public NamedStream(Stream stream, string name)
        {
            Stream = stream;
            Name = name;
        }

        public Stream Stream { get; }

        public string Name { get; }
    }
}
