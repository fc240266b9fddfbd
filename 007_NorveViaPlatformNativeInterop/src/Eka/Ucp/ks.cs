using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// The native string vector that AuthFactorParams.AvailableAuthFactors views (054
    /// StructParams.cs), under the name that property gives it.
    /// </summary>
    internal class ks : StringVectorWrapper
    {
        public ks(IStructHolder holder) : base(holder)
        {
        }
    }

    /// <summary>
    /// The native string vector that AuthorizationSessionState.AvailableAuthFactors and
    /// RegistrationPreAuthMode view, under the name those properties give it.
    /// </summary>
    internal class sx : StringVectorWrapper
    {
        public sx(IStructHolder holder) : base(holder)
        {
        }
    }

    /// <summary>
    /// The native string vectors that AuthFactorsSettings views, under the name it gives them.
    /// </summary>
    internal class StringArray : StringVectorWrapper
    {
        public StringArray(IStructHolder holder) : base(holder)
        {
        }
    }
}
