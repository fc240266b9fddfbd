namespace NorveVia.Kes.UI.Services.Plc
{
    /// <summary>
    /// Callers should check IsAvailable before showing or starting PLC features.
    /// </summary>
    public interface IPlcAvailabilityService
    {
        /// <summary>
        /// Возвращает <c>true</c>, если на текущей системе доступны службы поддержки PLC.
        /// В случае ОС Linux, FreeBSD при выключенном Kernel-Mode Security Component(KLICNTMOD) возвращает false
        /// </summary>
        bool IsAvailable { get; }
    }
}
