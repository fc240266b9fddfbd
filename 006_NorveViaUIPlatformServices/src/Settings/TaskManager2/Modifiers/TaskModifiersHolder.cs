using System.Collections.Generic;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;

/// <summary>
/// Keeps each modifier alive while one of its requests to the task manager is in flight: Hold is
/// called before a request is sent and Free when it completes. A modifier held by several requests
/// stays held until each of them is freed.
/// </summary>
public sealed class TaskModifiersHolder
{
    private readonly object _sync = new();
    private readonly Dictionary<TaskModifierBase, int> _held = new();

    public void Hold(TaskModifierBase modifier)
    {
        lock (_sync)
        {
            _held.TryGetValue(modifier, out var count);
            _held[modifier] = count + 1;
        }
    }

    public void Free(TaskModifierBase modifier)
    {
        lock (_sync)
        {
            if (!_held.TryGetValue(modifier, out var count))
            {
                return;
            }

            if (count > 1)
            {
                _held[modifier] = count - 1;
            }
            else
            {
                _held.Remove(modifier);
            }
        }
    }
}
