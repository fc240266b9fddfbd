using System;

namespace NorveVia.UI.Framework.Storage.Mutable
{
    /// <summary>
    /// Holds the values of parameters identified by enum members, and tells when one changes.
    /// </summary>
    public interface IMutableParameterStorage
    {
        object GetParameter(Enum parameterId);

        event Action<Enum> ParameterChanged;
    }

    /// <summary>
    /// Storage of the parameters identified by members of <typeparamref name="TParameterId"/>.
    /// </summary>
    public interface IMutableParameterStorage<TParameterId> : IMutableParameterStorage where TParameterId : Enum
    {
    }

    /// <summary>
    /// Gives typed, self-updating views of the parameters of all storages.
    /// </summary>
    public interface IMutableParameterProvider
    {
        MutableParameter<TValue> GetParameter<TValue>(Enum parameterId);
    }

    public delegate void MutableParameterChangedDelegate<TValue>(MutableParameter<TValue> sender, MutableParameterChangedArguments<TValue> arguments);
}
