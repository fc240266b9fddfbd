/*
 * Converts the UI kit's Dpi into the shared Dpi by copying its X and Y values.
 */
namespace NorveVia.UI.Core.Visuals.Helpers
{
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Shared.Wpf;

	public static class DpiHelpers
    {
	    public static Dpi ToSharedDpi(this Framework.UiKit.Windows.Dpi dpi)
	    {
		    Guard.ArgumentIsNotNull(dpi, null, nameof(dpi));

		    return new Dpi(dpi.X,dpi.Y);
	    }
    }
}
