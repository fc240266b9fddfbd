/*
 * Ties the asynchronous field loader to DisplayTypeRetriever, producing a display type name string
 * for each IDisplayTypeController.
 */
using NorveVia.Pure.RestoreTool.Common.Threading.AsyncField;
using NorveVia.UI.Framework.Guards;
using JetBrains.Annotations;

namespace NorveVia.Pure.RestoreTool.ViewModel.DisplayTypes
{
    public sealed class DisplayTypeProvider : AsyncFieldLoader<IDisplayTypeController, string>
    {
        public DisplayTypeProvider([NotNull] DisplayTypeRetriever retriever)
            : base(Guard.EnsureArgumentIsNotNull(retriever))
        {
        }
    }
}
