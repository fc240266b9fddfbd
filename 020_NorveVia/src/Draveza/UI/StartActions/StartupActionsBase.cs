/*
 * Base for startup actions, built with the name "StartupActions". The public Run delegates to the
 * virtual RunImp, which by default returns a completed task.
 */
using System.Threading.Tasks;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.StartActions
{
    public class StartupActionsBase : BaseLogic
    {
        protected StartupActionsBase() : base("StartupActions")
        { }

        public Task Run()
        {
            return this.RunImp();
        }

        protected virtual Task RunImp() => CompletedTask.Instance;
    }
}
