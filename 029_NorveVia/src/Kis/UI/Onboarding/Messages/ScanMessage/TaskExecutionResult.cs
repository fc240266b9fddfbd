/*
 * How a task ended; Undefined is zero, so it is the value held before any result is set.
 */
namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
  public enum TaskExecutionResult
  {
    Undefined,
    Successful,
    Canceled,
    Failed,
  }
}
