/*
 * Gives this part of the partial ModuleOsPartChecker class a private IStructHolder field,
 * m_holder, which this part neither sets nor reads.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.Helpers
{
    public partial class ModuleOsPartChecker
    {
        private NorveVia.Platform.NativeInterop.Details.IStructHolder m_holder;
    }
}
