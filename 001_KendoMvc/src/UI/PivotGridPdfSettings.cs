namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The PDF export settings of the <see cref="PivotGrid{T}"/>: the page margin. Empty when no
    /// side is set.
    /// </summary>
    public class PivotGridPdfSettings<T> where T : class
    {
        public PivotGridPdfMarginSettings<T> Margin { get; } = new PivotGridPdfMarginSettings<T>();

        public PivotGrid<T> PivotGrid { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            var margin = Margin.Serialize();
            if (margin.Any())
            {
                result["margin"] = margin;
            }

            return result;
        }
    }
}
