/*
 * Declares a sealed activation step that adds nothing to BaseActivationStep beyond an empty
 * constructor.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal sealed class ActivationStep : BaseActivationStep
    {
        public ActivationStep()
        {
        }
    }
}
