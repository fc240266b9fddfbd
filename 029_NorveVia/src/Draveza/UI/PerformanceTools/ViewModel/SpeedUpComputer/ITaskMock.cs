/*
 * Declares two operations, Search and Fix, that take no arguments and return nothing.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer
{
	public interface ITaskMock
	{
		void Search();

		void Fix();
	}
}
