using System;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;

namespace NorveVia.UI.Core.Visuals.Localization.Localizers
{
    /// <summary>
    /// Starts valid and holds the scope metadata shared by the Draveza localizers.
    /// </summary>
    public abstract class DravezaLocalizerBase : ILocalizer
    {
        protected DravezaLocalizerBase(ScopeMetainfo scopeMetaInfo)
        {
            ScopeInfo = scopeMetaInfo;
            IsValid = true;
        }

        public ScopeMetainfo ScopeInfo { get; }

        public bool IsValid { get; set; }

        /// <summary>
        /// Key checks are unsupported unless a subclass overrides this.
        /// </summary>
        public virtual bool ContainsKey(string key)
        {
            throw new NotSupportedException();
        }
    }
}
