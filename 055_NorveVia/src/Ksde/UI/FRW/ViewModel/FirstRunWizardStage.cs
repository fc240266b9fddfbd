/*
 * Position in the first-run wizard; Unknown is the zero default, followed by three slides.
 */
namespace NorveVia.Ksde.UI.FRW.ViewModel
{
	public enum FirstRunWizardStage
	{
		Unknown,
		Slide1,
		Slide2,
		Slide3
	}
}
