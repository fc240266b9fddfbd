/*
 * Pairs a reference-type subject with an Add or Remove operation type.
 */
namespace NorveVia.Kis.UI.ApplicationControl.Model;

using NorveVia.Kis.UI.ApplicationControl.Enums;

public struct Operation<T> where T : class
{
    public T Subject;

    public OperationType Type;
}
