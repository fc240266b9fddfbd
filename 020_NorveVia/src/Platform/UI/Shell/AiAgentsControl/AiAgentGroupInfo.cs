namespace NorveVia.Platform.UI.Shell.AiAgentsControl;

/// <summary>
///     Информация о группе ИИ-агентов.
/// </summary>
public sealed class AiAgentGroupInfo
{
    /// <summary>
    ///     Название группы.
    /// </summary>
    public required string GroupName { get; init; }


    /// <summary>
    ///     Идентификатор группы.
    /// </summary>
    public required ulong GroupId { get; init; }
}
