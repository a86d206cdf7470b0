namespace Kendo.Mvc.UI
{
    /// <summary>
    /// One computed aggregate: the member, the function (count, sum, average, min, max) and its value.
    /// </summary>
    public class AggregateResult
    {
        public string Member { get; set; }

        public string AggregateMethodName { get; set; }

        public object Value { get; set; }
    }
}
