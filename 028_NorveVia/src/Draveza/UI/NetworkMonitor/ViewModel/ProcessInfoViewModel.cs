/*
 * Holds one process's details for the network monitor, copied from a ProcessInfo at construction:
 * unique id, numeric process id, name and application id. Equality and hashing use only
 * UniqueProcessId. Two instances built from different ProcessInfo objects with the same unique id
 * are therefore equal and collapse to one entry in sets and dictionaries.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Utils;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    public sealed class ProcessInfoViewModel : BaseViewModel    
    {
        public ProcessInfoViewModel([NotNull] ProcessInfo processInfo)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(processInfo, null, "processInfo");

            UniqueProcessId = processInfo.Id;
            ProcessId = (int)processInfo.Info.Pid;
            ProcessName = processInfo.Info.Name;
            AppId = processInfo.AppId;
        }

        public ulong UniqueProcessId { get; private set; }

        public int ProcessId { get; private set; }

        public string ProcessName { get; private set; }

        public ulong AppId { get; private set; }

        public override bool Equals(object obj)
        {
            return object.ReferenceEquals(this, obj) || (obj is ProcessInfoViewModel && object.Equals(UniqueProcessId, ((ProcessInfoViewModel)obj).UniqueProcessId));
        }

        public override int GetHashCode()
        {
            return UniqueProcessId.GetHashCode();
        }

        public override string ToString()
        {
            // The doubled braces produce literal braces around the field list, for example
            // {UniqueProcessId 5, ProcessId 1234, ProcessName x, AppId 7}.
            return String.Format(
                "{{UniqueProcessId {0}, ProcessId {1}, ProcessName {2}, AppId {3}}}"
                , UniqueProcessId
                , ProcessId
                , ProcessName
                , AppId);
        }
    }
}
