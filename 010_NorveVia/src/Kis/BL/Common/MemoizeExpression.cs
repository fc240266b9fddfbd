/*
 * A delegate that produces a value of type T through an out parameter.
 */
namespace NorveVia.Kis.BL.Common
{
    internal delegate void MemoizeExpression<T>(out T result);
}
