/*
 * DelegateCommand variants that also carry an IsExternal predicate. The non-generic public
 * overloads ignore the command parameter, and the generic one converts it to T with
 * ConvertParameter before calling the typed delegates. All of them pass through the protected
 * constructor, which stores the predicate. Listeners learn of changes through IsExternalChanged.
 */
using System;

namespace NorveVia.UI.Framework.Mvvm
{
    public class NavigateCommand<T> : NavigateCommand
    {
        /// <summary>
        /// Without a canExecute delegate, the command can always execute.
        /// </summary>
        public NavigateCommand(Action<T> executeMethod, Func<bool> isExternalMethod)
            : this(executeMethod, o => true, isExternalMethod)
        {
        }

        public NavigateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, Func<bool> isExternalMethod)
            : base(o => executeMethod(ConvertParameter<T>(o)), o => canExecuteMethod(ConvertParameter<T>(o)),
                isExternalMethod)
        {
        }

        public bool CanExecute(T parameter)
        {
            return CanExecute((object)parameter);
        }

        public void Execute(T parameter)
        {
            Execute((object)parameter);
        }
    }

    public class NavigateCommand : DelegateCommand
    {
        private readonly Func<bool> _isExternal;

        public NavigateCommand(Action executeMethod, Func<bool> isExternalMethod)
            : this(executeMethod, () => true, isExternalMethod)
        {
        }

        public NavigateCommand(Action executeMethod, Func<bool> canExecuteMethod, Func<bool> isExternalMethod)
            : this(parameter => executeMethod(), parameter => canExecuteMethod(), isExternalMethod)
        {
        }

        protected NavigateCommand(Action<object> executeMethod, Func<object, bool> canExecuteMethod,
            Func<bool> isExternalMethod)
            : base(executeMethod, canExecuteMethod)
        {
            // A null predicate is rejected here, so IsExternal can call it without a check.
            _isExternal = Guards.Guard.EnsureArgumentIsNotNull(isExternalMethod);
        }

        public event EventHandler IsExternalChanged;

        public bool IsExternal()
        {
            // The predicate runs on every call and its result is not cached, so listeners learn of
            // a change only when RaiseIsExternalChanged is called.
            return _isExternal();
        }

        public void RaiseIsExternalChanged()
        {
            RaiseEventInUiThread(IsExternalChanged);
        }
    }
}
