using System;

namespace NorveVia.UI.Framework.IoC
{
    /// <summary>
    /// Thrown when the container cannot build the requested instance.
    /// </summary>
    public class ResolutionFailedException : InvalidOperationException
    {
        public ResolutionFailedException(Type typeRequested, string nameRequested, string message, Exception innerException = null)
            : base($"Resolution of {typeRequested}{(string.IsNullOrEmpty(nameRequested) ? string.Empty : $" named '{nameRequested}'")} failed: {message}", innerException)
        {
            TypeRequested = typeRequested;
            NameRequested = nameRequested;
        }

        public Type TypeRequested { get; }

        public string NameRequested { get; }
    }
}
