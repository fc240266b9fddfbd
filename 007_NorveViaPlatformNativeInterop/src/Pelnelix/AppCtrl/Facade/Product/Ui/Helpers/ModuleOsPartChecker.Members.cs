// Stand-in for the native OS-module check (the product's native object model can't be had here): with no native
// signature data to ask, no module counts as part of the OS.
using NorveVia.Platform.NativeInterop.Eka.AppCtrl;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.Helpers
{
    public partial class ModuleOsPartChecker
    {
        /// <summary>
        /// Whether the module at the path, signed as the signature info says, is part of the OS.
        /// </summary>
        public bool IsModulePartOfOs(string path, ModuleSignatureInfo moduleSignatureInfo)
        {
            return false;
        }

        /// <summary>
        /// The quick guess from the path alone, used until IsModulePartOfOs has answered.
        /// </summary>
        public bool IsModuleProbablyPartOfOs(string path)
        {
            return false;
        }
    }
}
