/*
 * Exposes IPasswordGenerator over a native object via BaseProxy. GeneratePassword takes a
 * PasswordGeneratorConfig but throws the exception from NativeObjectCall.Absent() instead of
 * returning a string.
 */
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.Bl
	{
		internal class PasswordGeneratorProxy: Details.BaseProxy,IPasswordGenerator
		{

			internal unsafe PasswordGeneratorProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        string global::NorveVia.Platform.NativeInterop.Eka.Bl.IPasswordGenerator.GeneratePassword(global::NorveVia.Platform.NativeInterop.Eka.Bl.PasswordGeneratorConfig @config) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		}

	}

}
