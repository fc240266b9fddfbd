/*
 * Base for tasks that do their work on a dedicated background thread of below-normal priority.
 * Start launches that thread once per instance and passes BackgroundTaskRunner only a weak
 * reference, so the loop ends once the task is collected.
 */
using System;
using System.Threading;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Services.DiskScanner
{

public abstract class BackgroundTask
{
  protected static readonly ComponentTracer _tracer = ComponentTracer.Get("BackupScanner");

  private bool _started = false;
  
  public abstract bool DoWork();
  public abstract bool IsLimitExceeded { get; }

  public bool IsActive { get; set; }
  public BackupDataSet DataSet { get; protected set; }

  protected void Start()
  {
    if (_started)
      return;

    Thread task = new Thread(BackgroundTaskRunner.RunBackgroundTask);
    task.Priority = ThreadPriority.BelowNormal;
    task.IsBackground = true;
    task.Start(new WeakReference(this));
    _started = true;
  }
}

}
