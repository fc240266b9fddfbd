using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// What the engine's localizers share: the parameters of their scope and the routing of their
    /// failures.
    /// </summary>
    public abstract class LocalizerBase : ILocalizer
    {
        protected LocalizerBase(LocalizerParameters parameters)
        {
            Parameters = parameters;
        }

        public ScopeMetainfo ScopeInfo => Parameters.Scope;

        protected LocalizerParameters Parameters { get; }

        public abstract bool ContainsKey(string key);

        public virtual IList<string> GetKeys() => throw new NotSupportedException();

        public virtual void ResetCache() { }

        /// <summary>
        /// Routes the failure to the exception policy and returns fallback when the policy lets it
        /// pass.
        /// </summary>
        protected T OnFailure<T>(Exception exception, string description, T fallback)
        {
            if (Parameters.ExceptionPolicy == null)
            {
                throw exception;
            }

            Parameters.ExceptionPolicy.ProcessLocalizerException(exception, description);
            return fallback;
        }
    }
}
