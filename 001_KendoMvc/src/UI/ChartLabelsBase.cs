namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes the options all labels have, each only when set; the kinds of labels add theirs.
    /// </summary>
    internal class ChartLabelsBase : IChartSerializer
    {
        private readonly ChartPointLabels labels;

        public ChartLabelsBase(ChartPointLabels labels)
        {
            this.labels = labels;
        }

        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (labels.Visible.HasValue)
            {
                result["visible"] = labels.Visible;
            }

            return result;
        }
    }
}
