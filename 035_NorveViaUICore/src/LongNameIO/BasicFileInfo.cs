using NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;
using System;

namespace NorveVia.UI.Core.LongNameIO
{
    /// <summary>
    /// Immutable snapshot of a file's name, size, attributes and creation time; only code in this
    /// assembly can create one.
    /// </summary>
    public class BasicFileInfo
    {
        internal BasicFileInfo(string name, long length, FileAttributeFlags attributes, DateTime creationTime)
        {
            Name = name;
            Length = length;
            Attributes = attributes;
            CreationTime = creationTime;
        }

        public string Name { get; private set; }

        public long Length { get; private set; }

        public FileAttributeFlags Attributes { get; private set; }

        public DateTime CreationTime { get; }
    }
}
