/*
 * Holds two mutually exclusive pieces of activation data taken over from a frontline product: a
 * code-activation parameter set and auto-registration credentials. It also exposes a "used" flag
 * that is kept in an injected IActivationArtifacts store. Each setter and clear method runs under
 * one shared lock. Once the flag is set, or while the other slot is filled, an assignment is
 * ignored and only traced. A filled slot has to be cleared through its Clear method before the
 * other kind can be stored.
 */
using NorveVia.Ksde.UI.Activation.ViewModel;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Ucp.Service.AutoRegistration;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Activation
{
    /// <summary>
    /// Thread-safe
    /// </summary>
    public sealed class FrontlineProductActivationArtifacts
    {
        #region trace

        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.FrontlineProductAritfacts);

        #endregion

        /// <summary>
        /// The used flag lives in the injected store rather than in a field, so reads and writes of
        /// Used go straight through to it.
        /// </summary>
        public FrontlineProductActivationArtifacts(IActivationArtifacts activationArtifacts)
        {
            _activationArtifacts = activationArtifacts;
        }

        #region artifacts data

        /// <summary>
        /// One lock guards the used flag and both option slots, so each setter's check-then-assign
        /// cannot interleave with the other setter or with the clear methods.
        /// </summary>
        private readonly object                                            _dataLock                    = new object();
        private readonly IActivationArtifacts                              _activationArtifacts;
        private          Option<ActivationViewModelParameters>             _codeActivationParameters    = Option.None<ActivationViewModelParameters>();
        private          Option<AutoRegistrationParameters>                _autoRegistrationParameters  = Option.None<AutoRegistrationParameters>();

        /// <summary>
        /// The getter reads the store without taking the lock; the setter writes under the lock, so
        /// the write cannot land between a setter's Used check and its assignment.
        /// </summary>
        public bool Used
        {
            get => _activationArtifacts.GetAreUsed();
            set
            {
                lock (_dataLock)
                {
                    _activationArtifacts.SetAreUsed(value);
                    Trace.TraceInformation($"Mark frontline product artifacts as {(value ? "used" : "not used")}");
                }
            }
        }

        /// <summary>
        /// An assignment is dropped when Used is true or auto-registration credentials are present.
        /// For example, with credentials stored, setting Some(code) leaves this slot None.
        /// Assigning None passes through the same checks, so emptying the slot is done with
        /// ClearCodeActivation.
        /// </summary>
        public Option<ActivationViewModelParameters> CodeActivation
        {
            get => _codeActivationParameters;
            set
            {
                lock (_dataLock)
                {
                    if (Used)
                    {
                        Trace.TraceWarning("Frontline product activation artifacts had been already used, do not save frontline code");
                        return;
                    }

                    if (!_autoRegistrationParameters.HasValue)
                    {
                        Trace.TraceInformation("Frontline code is available and activation is allowed");
                        _codeActivationParameters = value;
                    }
                    else
                    {
                        Trace.TraceWarning("Frontline code not saved, already have auto registration credentials");
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing, and writes no trace, when the slot is already empty.
        /// </summary>
        public void ClearCodeActivation()
        {
            lock (_dataLock)
            {
                if (_codeActivationParameters.HasValue)
                {
                    Trace.TraceInformation("Clear frontline code");
                    _codeActivationParameters = Option<ActivationViewModelParameters>.None;
                }
            }
        }

        /// <summary>
        /// Mirrors CodeActivation. The value is dropped when Used is true or a frontline code is
        /// already stored, so at most one of the two slots is ever filled through these setters.
        /// </summary>
        public Option<AutoRegistrationParameters> AutoRegistrationCredentials
        {
            get => _autoRegistrationParameters;
            set
            {
                lock (_dataLock)
                {
                    if (Used)
                    {
                        Trace.TraceWarning("Frontline product activation artifacts had been already used, do not save auto registration credentials");
                        return;
                    }

                    if (!_codeActivationParameters.HasValue)
                    {
                        Trace.TraceInformation("Auto registration credentials are available and registration is allowed");
                        _autoRegistrationParameters = value;
                    }
                    else
                    {
                        Trace.TraceWarning("Auto registration credentials not saved, already have frontline code");
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no credentials are stored; unlike the setter, it does not check Used,
        /// so clearing still works after the artifacts are marked used.
        /// </summary>
        public void ClearAutoRegistrationCredentials()
        {
            lock (_dataLock)
            {
                if (_autoRegistrationParameters.HasValue)
                {
                    Trace.TraceInformation("Clear frontline activation credentials");
                    _autoRegistrationParameters = Option<AutoRegistrationParameters>.None;
                }
            }
        }

        #endregion
    }
}
