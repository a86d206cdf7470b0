/*
 * Kinds of aggregate for a grid selection, each serialized to a string.
 */
namespace Kendo.Mvc.UI
{
    public enum GridSelectionAggregateType
    {
        Sum,
        Average,
        Count,
        Min,
        Max,
        Earliest,
        Latest,
        IsTrue,
        IsFalse
    }
}
