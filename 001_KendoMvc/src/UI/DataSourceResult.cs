namespace Kendo.Mvc.UI
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// The answer to a <see cref="DataSourceRequest"/>: the page of items (or of groups), the count
    /// of all items that passed the filter, the aggregates over those items, and model errors.
    /// </summary>
    public class DataSourceResult
    {
        public IEnumerable Data { get; set; }

        public int Total { get; set; }

        public IEnumerable<AggregateResult> AggregateResults { get; set; }

        /// <summary>
        /// Null when there are none; else per field: { "errors": [ messages ] }.
        /// </summary>
        public object Errors { get; set; }
    }
}
