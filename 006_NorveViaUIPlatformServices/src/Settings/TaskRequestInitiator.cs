/*
 * Identifies who started a task request; values are explicit, and 999 marks the last well-known
 * id.
 */
namespace NorveVia.UI.Platform.Services.Settings
{

public enum TaskRequestInitiator
{
    Unknown = 0,
    User = 1,
    Admin = 2,
    Scheduler = 3,
    TaskManager = 4,
    Product = 5,
    TaskItself = 6,
    LastWellKnownInitiatorId = 999
}

} // NorveVia.UI.Platform.Services.Settings
