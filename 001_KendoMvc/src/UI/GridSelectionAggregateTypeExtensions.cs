/*
 * Maps each selection aggregate kind to its serialized string. The first seven kinds are
 * lowercased, while IsTrue and IsFalse keep camel case as "isTrue" and "isFalse". The non-nullable
 * overload casts its value and forwards to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class GridSelectionAggregateTypeExtensions
    {
        internal static string Serialize(this GridSelectionAggregateType? value)
        {
            switch (value)
            {
                case GridSelectionAggregateType.Sum:
                    return "sum";
                case GridSelectionAggregateType.Average:
                    return "average";
                case GridSelectionAggregateType.Count:
                    return "count";
                case GridSelectionAggregateType.Min:
                    return "min";
                case GridSelectionAggregateType.Max:
                    return "max";
                case GridSelectionAggregateType.Earliest:
                    return "earliest";
                case GridSelectionAggregateType.Latest:
                    return "latest";
                case GridSelectionAggregateType.IsTrue:
                    return "isTrue";
                case GridSelectionAggregateType.IsFalse:
                    return "isFalse";
            }

            // Null yields null rather than an empty string, and an undefined value such as
            // (GridSelectionAggregateType)20 yields "20".
            return value?.ToString();
        }

        internal static string Serialize(this GridSelectionAggregateType value)
        {
            return Serialize((GridSelectionAggregateType?)value);
        }
    }
}
