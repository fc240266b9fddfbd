/*
 * Defines data-free message types for the performance tools view models. Each one derives from
 * Message and declares no members, so only its type tells a receiver what was asked.
 */
using NorveVia.Kis.UI.Actors;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Messages
{
    public sealed class CancelFixMessage : Message
    {
        
    }

    public sealed class CancelScanMessage : Message
    {
        
    }

    public sealed class ShowFixProgressMessage : Message
    {
    
    }

    public sealed class ShowSpeedUpComputerPageFromTotalScanMessage : Message
    {
        
    }

    public sealed class ShowSpeedUpComputerPageMessage : Message
    {
        
    }

    public sealed class StartFixMessage : Message
    {
        
    }

    public sealed class StartSearchMessage : Message
    {
        
    }

    public sealed class UpdateInfoMessage : Message
    {
        
    }

    /// <summary>
    /// Like the Cancel pair above, the wait-stop messages come as one type for fixing and one for
    /// scanning.
    /// </summary>
    public sealed class WaitFixStopMessage : Message
    {
    
    }

    public sealed class WaitScanStopMessage : Message
    {
        
    }
}
