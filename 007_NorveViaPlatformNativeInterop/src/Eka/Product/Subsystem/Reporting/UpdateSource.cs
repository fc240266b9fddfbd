namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;


/// <summary>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::Product::Subsystem::Reporting::UpdateSource</c>.</para>
/// <para>Перечисление источников обновлений.</para>
/// </summary>
public enum UpdateSource
{
    /// <summary>
    /// None is 0, so a zero-initialised value reads as no source; the rest follow as 1, 2, 3.
    /// </summary>
    None = 0,
    AK,
    NetworkAgent,
    AdministrationServer,
}
