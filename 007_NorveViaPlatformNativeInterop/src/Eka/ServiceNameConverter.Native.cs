// Stand-in for the native product: each service's native name is a constant of the native
// object model, which the product's native host gives and these machines do not have.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka
{
    public partial class ServiceNameConverter
    {
        /// <summary>
        /// The native name of the service, a null-terminated string of the native object model.
        /// </summary>
        private static unsafe sbyte* GetNativeName(ServiceName serviceName)
        {
            throw NativeObjectCall.Absent();
        }
    }
}
