/*
 * Resolves named parameters by handing each lookup to a swappable inner resolver. A new instance
 * starts with a placeholder that throws on every lookup and names the member, file and line that
 * created it. SetParameters replaces the placeholder with a dictionary-backed resolver whose
 * values are computed lazily on first lookup. Create builds an instance and sets its parameters
 * when they are given.
 */
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Localization.Engine
{
    public sealed class ParamResolver : IParamResolver
    {
        internal IParamResolver Implementation { get; set; }

        /// <summary>
        /// The caller-info attributes are filled in at the call site, so a resolver whose
        /// parameters were never set can report where it was created. Instances built through
        /// Create record Create itself as their origin.
        /// </summary>
        public ParamResolver([CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            Implementation = new NotImplementedParamResolver(memberName, sourceFilePath, sourceLineNumber);
        }

        public static IParamResolver Create(IDictionary<string, Lazy<object>>? parameters)
        {
            var paramResolver = new ParamResolver();
            // With null parameters the placeholder stays in place, so the returned resolver throws
            // UnresolvedParamException on any Resolve call.
            if (parameters != null)
                paramResolver.SetParameters(parameters);
            return paramResolver;
        }

        public object Resolve(string paramName) => Implementation.Resolve(paramName);

        public void SetParameters(IDictionary<string, Lazy<object>> parameters)
        {
            Guard.ArgumentIsNotNull<IDictionary<string, Lazy<object>>>(parameters, null, "parameters");

            // This replaces any resolver set earlier. The dictionary is held by reference, so
            // later changes to it are seen by Resolve.
            Implementation = new DictionaryBasedLazyParamResolver(parameters);
        }

        private class NotImplementedParamResolver : IParamResolver
        {
            public NotImplementedParamResolver(string memberName, string sourceFilePath, int sourceLineNumber)
            {
                MemberName = memberName;
                SourceFilePath = sourceFilePath;
                SourceLineNumber = sourceLineNumber;
            }

            public string MemberName { get; }
            public string SourceFilePath { get; }
            public int SourceLineNumber { get; }

            public object Resolve(string paramName) => throw new UnresolvedParamException(paramName,
                $"Unable to resolve parameter={paramName}. {nameof(NotImplementedParamResolver)} is used. It was created in {MemberName}: {SourceFilePath} line {SourceLineNumber}.");
        }

        private class DictionaryBasedLazyParamResolver : IParamResolver
        {
            private readonly IDictionary<string, Lazy<object>> _parameters;

            internal DictionaryBasedLazyParamResolver(IDictionary<string, Lazy<object>> parameters)
            {
                Guard.ArgumentIsNotNull<IDictionary<string, Lazy<object>>>(parameters, null, "parameters");

                _parameters = parameters;
            }

            public object Resolve(string paramName)
            {
                if (!_parameters.TryGetValue(paramName, out var value))
                {
                    throw new UnresolvedParamException(paramName, $"Unable to resolve parameter={paramName}.");
                }

                // Reading value.Value runs the Lazy factory on the first lookup. A missing key and
                // a null value raise different exception types, which lets callers tell the two
                // cases apart.
                if (value == null || value.Value == null)
                {
                    throw new UnresolvedParamValueException(paramName, $"Unable to resolve value of parameter={paramName}.");
                }

                return value.Value;
            }
        }
    }
}
